/*
 * Destroys its own GameObject times seconds after Start runs.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour {
	
	public float times;
	void Start () {

		Destroy(gameObject,times);
	
	}
	
	void Update () {
	}
	
}
