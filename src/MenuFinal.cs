using UnityEngine;

/// <summary>
/// The script of the "MENU PAGES" scene. Coming from the level-complete screen's next button, it
/// starts the next level; otherwise the menu shows when the camera intro ends.
/// </summary>
public class MenuFinal : MonoBehaviour {

	public static int levelcount;
	public static bool cameFromLevelCompeter;
	public GameObject menu;

	void Start ()
	{
		if(cameFromLevelCompeter)
		{
			cameFromLevelCompeter=false;
			JControlledCar.currentlevel=levelcount;
			Loading.levelName="SAVE LIFE 3D_ LEVEL";
			Application.LoadLevel("Loading");
		}
	}

	// Sent by CamAnim when the intro ends.
	void ShowMenu()
	{
		menu.SetActive(true);
	}
}
