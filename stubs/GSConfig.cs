// Stand-in for the Google Play Games service: nothing is reported; it prints what it would report.
using UnityEngine;

public class GSConfig
{
	public static void checkAchievments()
	{
		MonoBehaviour.print("Play Games: achievements for Score " + PlayerPrefs.GetInt(gameEnum.Score) + ", LevelsUnlocked " + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
