/*
 * Stops this object's audio source 15 seconds after the scene starts.
 */
using UnityEngine;
using System.Collections;

public class landing : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
		StartCoroutine(wait(15));

	}
	
	IEnumerator wait(float sec)
	{

		yield return new WaitForSeconds(sec);
		audio.Stop();
	}

}
