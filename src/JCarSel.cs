/*
 * Points at the car and eases toward an offset from it, then after about a second orbits it around
 * the world up axis.
 */
using UnityEngine;
using System.Collections;

public class JCarSel : MonoBehaviour {
	public float adjustX=0,adjustY=0,adjustZ=0;
	
	Transform rAround;
	public Transform carTransform;

	bool actives=false;

	void Start () 
	{
		rAround=carTransform;
	}
	
	void Update ()
	{      
		transform.LookAt (carTransform);
		// Starts a new coroutine every frame; the first to finish, about a second in, sets
		// actives.
		StartCoroutine ("StartArounding");
		RotateAround ();
	}
	IEnumerator StartArounding()
	{
		yield return new WaitForSeconds (1);
		actives = true;
	}

	void RotateAround()
	{
		if(actives)
		{
			transform.LookAt (rAround);
			transform.RotateAround (carTransform.position,Vector3.up, 20 * Time.deltaTime);
		}
		else
		{
			transform.position = Vector3.Lerp (transform.position, new Vector3 (carTransform.position.x + adjustX, carTransform.position.y + adjustY, carTransform.position.z + adjustZ), Time.deltaTime*2);
		}
	}
}
