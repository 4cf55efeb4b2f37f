/*
 * Static level state that outlasts scene loads; MenuFinal sets currentlevel.
 */
using UnityEngine;

public class JControlledCar : MonoBehaviour {

	public static int currentlevel;
	public static bool levelcomplete;
}
