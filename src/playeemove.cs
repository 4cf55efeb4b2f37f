using UnityEngine;

public class playeemove : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey(KeyCode.UpArrow))
		{

			// Moves at 6 units per second along local x, independent of frame rate.
			transform.Translate(6*Time.deltaTime,0, 0);
		}
	}
}
