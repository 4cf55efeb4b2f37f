using UnityEngine;

public class planetakeoffsound : MonoBehaviour {

	/// <summary>
	/// Unity creates MonoBehaviours itself, so any setup belongs in Start rather than this
	/// constructor.
	/// </summary>
	public planetakeoffsound()
	{


	}
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
