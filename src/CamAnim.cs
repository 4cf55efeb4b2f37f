/*
 * After 12.5 seconds of Animator control, enables CamMoveArd, disables the Animator and sends
 * ShowMenu to the MainCamera-tagged object.
 */
using UnityEngine;
using System.Collections;

public class CamAnim : MonoBehaviour {

	void Start () {

		mAnim =  GetComponent<Animator> ();
		StartCoroutine ("DisableAnim");
	
	}

	IEnumerator DisableAnim()
	{
		yield return new WaitForSeconds (12.5f);
		GetComponent<CamMoveArd> ().enabled = true;
		mAnim.enabled = false;
		GameObject.FindWithTag ("MainCamera").SendMessage ("ShowMenu");

	}

	Animator mAnim;

	void Update () {
	
	}

}
