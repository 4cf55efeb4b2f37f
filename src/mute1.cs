/*
 * Toggles all game audio by raycasting mouse presses from the assigned camera. Hitting
 * settingssound while unmuted sets AudioListener.volume to 0 and shows muteTex. Hitting
 * settingssoundoff while muted restores volume 1 and shows unMuteTex. The static mute flag keeps
 * the state across scenes.
 */
using UnityEngine;

public class mute1 : MonoBehaviour {
	public static bool mute=false;
	public GameObject muteTex;
	public GameObject unMuteTex;
	public Camera cam;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(Input.GetMouseButtonDown(0))
		{
			Ray ray =cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.collider.gameObject.name=="settingssoundoff" && mute==true)
				{
					print("soundofffffffffff");
					mute=false;
					AudioListener.volume=1;
					muteTex.gameObject.SetActive(false);
					unMuteTex.gameObject.SetActive(true);

				}
				else if(hit.collider.gameObject.name=="settingssound" && mute==false)
				{
					print("soundonnnnnnnnn");
					mute=true;
					muteTex.gameObject.SetActive(true);
					unMuteTex.gameObject.SetActive(false);
					AudioListener.volume=0;
				}
			}
		}
	}
}
