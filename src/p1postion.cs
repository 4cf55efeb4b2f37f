using UnityEngine;

public class p1postion : MonoBehaviour {

	GameObject next;
	// Use this for initialization
	void Start () {
		next=GameObject.Find("platform2");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionExit(Collision col)
	{
		print("triggered");
		if(col.gameObject.name=="player")
		{
			// When the player leaves this platform, it moves to 40 units past platform2's x over
			// one second.
			iTween.MoveTo(gameObject,iTween.Hash("x",next.transform.position.x+40,"time",1,"delay",0,"easetype","easeIn"));
			print("postiotn change");
		}

	}
}
