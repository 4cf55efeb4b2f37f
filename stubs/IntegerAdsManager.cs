// Stand-in for the ads and sharing service: nothing is shown or shared; each call prints what it
// was asked. It reads the ad settings (AdIDs.GetAllIDs) once, when it is first used.
using UnityEngine;

public enum GameState { LEVEL_FAIL, LEVEL_COMPLETE }

public class IntegerAdsManager
{
	static IntegerAdsManager instance;

	public static IntegerAdsManager Instance
	{
		get
		{
			if (instance == null)
			{
				AdIDs.GetAllIDs();
				instance = new IntegerAdsManager();
			}
			return instance;
		}
	}

	public void ShowPopupAd(GameState state) { MonoBehaviour.print("Ads: popup ad " + AdIDs.Admob_ID + " for " + state); }
	public void ShowAd(GameState state) { MonoBehaviour.print("Ads: ad " + AdIDs.Admob_ID + " for " + state); }
	public void Share() { MonoBehaviour.print("Share: " + AdIDs.GameName + " " + AdIDs.GameUrl); }
}
