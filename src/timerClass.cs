/*
 * Holds one static count, minuteRemaining, that outlasts scene loads.
 */
using UnityEngine;

public class timerClass : MonoBehaviour {

	public static int minuteRemaining;
}
