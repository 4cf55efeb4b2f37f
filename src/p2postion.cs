using UnityEngine;

public class p2postion : MonoBehaviour {

	GameObject next;
	
	
	// Use this for initialization
	void Start ()
	{
		next=GameObject.Find("platform1");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnCollisionExit(Collision col)
	{
		print("triggered");
		if (col.gameObject.name == "player")
		{

			// Leaving this platform sends it 40 units beyond platform1's x, so the two platforms
			// leapfrog each other.
			iTween.MoveTo(gameObject, iTween.Hash("x", next.transform.position.x + 40, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
			print("postiotn change");

		}
	}
}
