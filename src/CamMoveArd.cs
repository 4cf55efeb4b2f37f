/*
 * Eases the object each frame toward follows plus an adjust offset. Coroutines set followMe after
 * a delay, and CheckPos switches moveTo between two points.
 */
using UnityEngine;
using System.Collections;

public class CamMoveArd : MonoBehaviour {
	
	public Transform point1;
	public Transform point2;
	public Transform follows;
	public bool followMe = false;

	Transform moveTo;

	public float adjustX=0,adjustY=0,adjustZ=0;

	 
	void Start () {
		moveTo = point1;
		StartCoroutine ("StartFollow");
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves 2% of the remaining gap per frame, so speed depends on frame rate: a target 10
		// units away is 9.8 away after one frame.
		transform.position = Vector3.Lerp (transform.position, new Vector3 (follows.position.x + adjustX, follows.position.y + adjustY, follows.position.z + adjustZ), 0.02f);
	
	}

	void CheckPos()
	{
		Vector3 heading = transform.position - point1.position ;
		Vector3 heading2 = transform.position - point2.position ;

		if(heading.magnitude<0.1f)
		{
			moveTo =point2; 
		}

		if(heading2.magnitude<0.1f)
		{
			moveTo =point1; 
		}
	}

	IEnumerator DisableAnimator()
	{
		yield return new WaitForSeconds (11f);
		StartCoroutine ("StartFollow");
	}

	IEnumerator StartFollow()
	{
		yield return new WaitForSeconds (12f);
		followMe = true;

	}
}
