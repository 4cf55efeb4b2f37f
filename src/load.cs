using UnityEngine;

public class load : MonoBehaviour {



	GUITexture bgtexture;


	// Use this for initialization
	void Start ()
	{
		bgtexture=GameObject.Find("wheel").guiTexture;
		// Stretches the wheel texture over the full screen from the bottom-left corner.
		bgtexture.pixelInset= new Rect(0,0,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
