using UnityEngine;

/// <summary>
/// The script of the "Loading" scene: it loads the level that the screen before it named.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start ()
	{
		Application.LoadLevel(levelName);
	}
}
