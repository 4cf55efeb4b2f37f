using UnityEngine;

public class look_at : MonoBehaviour
{
	public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {

        // Re-aimed every frame so the object keeps facing target as either moves.
        transform.LookAt(target);
	}
}
