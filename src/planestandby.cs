using UnityEngine;

public class planestandby : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Stop is called every frame while levelcomplete is set, and nothing here restarts the
		// sound.
		if(JControlledCar.levelcomplete)
		{
			audio.Stop();
		}
	}
}
