using UnityEngine;

public class promoAllignment : MonoBehaviour {


	GUITexture promoAd;

	// Use this for initialization
	void Start () {

		promoAd=GameObject.Find("promo").guiTexture;
		// Anchored bottom-left, with the height at half the width; both follow the screen width.
		promoAd.pixelInset= new Rect(0,0,Screen.width/2,Screen.width/4);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
