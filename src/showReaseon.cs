/*
 * Shows one of three reason GUITextures by moving it into view when ShowR gets a matching string,
 * and HideR moves all three off-screen. Sizes come from a 1280x720 layout.
 */
using UnityEngine;

public class showReaseon : MonoBehaviour {

	public GUITexture driverCGUi;
	Vector3 driverCGuiPos=new Vector3(.35f,.35f,5f);

	public GUITexture outOfFuelGUi;
	Vector3 outOfFuelGUiPos=new Vector3(.35f,.35f,5f);

	public GUITexture timeOverGui;
	Vector3 timeOverGuiPos=new Vector3(.35f,.35f,5f);

	float buildTexPageWidth=1280f, buildTexPageHeight=720f;

	void Start () {
		GuiTextureSizer (driverCGUi, 437, 186);
		GuiTextureSizer (outOfFuelGUi, 437, 186);
		GuiTextureSizer (timeOverGui, 437, 186);
	}

	void GuiTextureSizer(GUITexture guitexture, int textureWidth, int textureHeight)
	{
		// On a 1920x1080 screen, 437x186 becomes 655.5x279.
		guitexture.pixelInset = new Rect (0f, 0f, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}

	// Update is called once per frame
	void Update () {
	
	}

	void ShowR(string s)
	{
		// Unmatched strings change nothing, and textures shown earlier stay until HideR.
		if (s == "driveC")
			driverCGUi.transform.position = driverCGuiPos;
		
		if (s == "outOfF")
			outOfFuelGUi.transform.position = outOfFuelGUiPos;

		if (s == "timeOver")
			timeOverGui.transform.position = timeOverGuiPos;
				
	}

	void HideR()
	{
		// A viewport x of -2 is left of the screen.
		driverCGUi.transform.position = new Vector3 (-2, .35f ,0);
		outOfFuelGUi.transform.position = new Vector3 (-2, .35f ,0);
		timeOverGui.transform.position = new Vector3 (-2, .35f ,0);
	}
}
