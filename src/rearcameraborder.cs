using UnityEngine;

public class rearcameraborder : MonoBehaviour
{

	GUITexture border;


	// Use this for initialization
	void Start ()
	{
		border=GameObject.Find("cameraborder").guiTexture;
		// A full-screen overlay anchored bottom-left. It is sized once at Start, so a later
		// resolution change is not followed.
		border.pixelInset= new Rect(0,0,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
