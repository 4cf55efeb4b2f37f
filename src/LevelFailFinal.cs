/*
 * Drives the level-fail screen. Start resizes child GUITextures to screen width, stretches
 * bg-tagged ones across the screen, slides the box, replay and home buttons into place, and
 * requests ads for the LEVEL_FAIL state. A click on replay or home sets the target scene before
 * loading the Loading scene. OnGUI fades in the stored Score and a level score fixed at zero.
 */
using UnityEngine;
public class LevelFailFinal : MonoBehaviour {

	public GameObject levelfailpage;
	private GUITexture [] levelfailtextures;
	private GUITexture[] allscreens;

	public GameObject buttonsmainpos;

	public GameObject boxmainpos;	

	float aspectRatio;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	float widthOnMinScreen;
	float widthDivisor;
	float heightDivisor;
	int levelscore;
	/// <summary>
	/// Alpha of both labels climbs 0.0025 per OnGUI event until it passes 1, so the fade length
	/// follows the event count rather than time.
	/// </summary>
	float a;
	public Camera cam;
	
	GUIStyle textStyle=new GUIStyle();
	
	public Font scoreFont;
	int Score;
	
	void Start()
	{
		a=0;
		levelscore=0;
		
		levelfailtextures=levelfailpage.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		
		resolutionIndependent();
		
		
		
		iTween.MoveTo(GameObject.Find("box").gameObject,iTween.Hash("y",boxmainpos.transform.position.y, "time", 0.7f, "delay", 0.01, "easetype", "easeOutExpo"));
		// Replay arrives at 0.30 seconds and home at 0.40, both after the box.
		iTween.MoveTo(GameObject.Find("replaybtn").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.30, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("home").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.40, "easetype", "easeOutExpo"));
		
		// Ad requests are made once, after the tweens are queued.
		IntegerAdsManager.Instance.ShowPopupAd (GameState.LEVEL_FAIL);
		IntegerAdsManager.Instance.ShowAd (GameState.LEVEL_FAIL);
		
	}
	void forad()
	{
		print("ff");
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition); 
		}
		
	}
	
	void clickcontrol(Vector2 position)
	{
		// Both hit tests run for every click, and each sets Loading.levelName before the scene
		// change.
		if (GameObject.Find("replaybtn").guiTexture.GetScreenRect().Contains(position)) 
		{
			Loading.levelName="SAVE LIFE 3D_ LEVEL";	
			Application.LoadLevel("Loading"); 
		}
		
		if (GameObject.Find("home").guiTexture.GetScreenRect().Contains(position)) 
		{
			Loading.levelName="MENU PAGES";		
			Application.LoadLevel("Loading");
		}
		
	}
	
	
	
	void resolutionIndependent()
	{
		foreach (GUITexture texture in allscreens) 
		{	
			if(texture.gameObject.tag!="bg"){
				// Sizes against a 1280-wide page and a 480 minimum screen; a zero inset height
				// makes heightDivisor infinite.
				buttoncalculations(texture.pixelInset.width,texture.pixelInset.height,1280,480);
				// Centred inset: for a 512x128 texture on an 800-wide screen, widthDivisor 2.5 and
				// heightDivisor 10 give 320x80 at (-160,-40).
				texture.pixelInset = new Rect((-Screen.width/widthDivisor)/2, (-Screen.width/heightDivisor)/2,Screen.width/widthDivisor,Screen.width/heightDivisor);
			}
			
			else
			{
				// The full-screen stretch ignores aspect and fills the screen only if the texture
				// sits at viewport centre.
				texture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2,Screen.width,Screen.height);
				
			}
		}
		
		
	}
	
	
	
	void	calcAspectRatio(float buttonwidth,float buttonheight)
	{
		aspectRatio = buttonwidth / buttonheight;
		
	}
	void calcWidthOnMinScreen(float buttonwidth,float pageres,float minscreen)
	{
		// Scales button width from the 1280 page to the 480 minimum, so 256 becomes 96.
		widthOnMinScreen = buttonwidth * minscreen / pageres;
		
	}
	void	calcWidthDivisor(float minscreen, float widthOnMinScreen)
	{
		widthDivisor = minscreen / widthOnMinScreen;
	}
	
	void calcHeightDivisor()
	{
		// Screen.width over this equals Screen.width over widthDivisor, divided by aspectRatio.
		heightDivisor = aspectRatio * widthDivisor;
		
		
		
	}
	/// <summary>
	/// Order matters: widthOnMinScreen feeds calcWidthDivisor, and aspectRatio with widthDivisor
	/// feeds calcHeightDivisor. Example: 256x128 button gives aspectRatio 2, widthOnMinScreen 96,
	/// widthDivisor 5, heightDivisor 10, so on a 1280 screen the inset is
	/// 256x128.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{	
		calcAspectRatio(buttonwidth,buttonheight);
		calcWidthOnMinScreen(buttonwidth,pageres,minscreen);
		calcWidthDivisor(minscreen, widthOnMinScreen);
		calcHeightDivisor();
		
	}
	
	
	void OnGUI()
	{
		
		
		textStyle.fontSize = Screen.width/32;
		
		if(a<1)
			a=a+0.0025f;
		
		textStyle.normal.textColor=new Color(1f,1f,1f,a);
		textStyle.font=scoreFont;
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/1.65f,200,100),"" + PlayerPrefs.GetInt(gameEnum.Score), textStyle);
		// Unlike the score label, this one starts at half the screen width.
		GUI.Label(new Rect(Screen.width/2,Screen.height/2.245f,200,100),"" + levelscore, textStyle);
		Score=PlayerPrefs.GetInt(gameEnum.Score);
		
	}
}
