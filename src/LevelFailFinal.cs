using UnityEngine;
public class LevelFailFinal : MonoBehaviour {

	public GameObject levelfailpage;
	private GUITexture [] levelfailtextures;
	private GUITexture[] allscreens;

	public GameObject buttonsmainpos;

	public GameObject boxmainpos;	

	float xval;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	float xdashval;
	float ydashval;
	float zval;
	int levelscore;
	float a;
	public Camera cam;
	
	GUIStyle textStyle=new GUIStyle();
	
	public Font scoreFont;
	int Score;
	
	void Start()
	{
		a=0;
		levelscore=0;
		
		// Fetched once here; resolutionIndependent and the tweens below rely on these arrays being
		// filled first.
		levelfailtextures=levelfailpage.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		
		// Resize must run before the tweens start so they move the already resized textures.
		resolutionIndependent();
		
		
		
		iTween.MoveTo(GameObject.Find("box").gameObject,iTween.Hash("y",boxmainpos.transform.position.y, "time", 0.7f, "delay", 0.01, "easetype", "easeOutExpo"));
		// Staggered delays: the box lands first, then replay at 0.30 s, then home at 0.40 s.
		iTween.MoveTo(GameObject.Find("replaybtn").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.30, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("home").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.40, "easetype", "easeOutExpo"));
		
		// Both the popup ad and the normal ad are requested with the level-fail state as soon as
		// the screen opens.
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
		// The two checks are independent; if the rects overlap, the home load runs last.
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
				// makes zval infinite.
				buttoncalculations(texture.pixelInset.width,texture.pixelInset.height,1280,480);
				// Centred inset: half the width and height negated. Both sides divide Screen.width
				// so the button keeps its aspect ratio.
				texture.pixelInset = new Rect((-Screen.width/ydashval)/2, (-Screen.width/zval)/2,Screen.width/ydashval,Screen.width/zval);
			}
			
			else
			{
				// Textures tagged "bg" stretch to fill the whole screen, centred on their anchor.
				texture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2,Screen.width,Screen.height);
				
			}
		}
		
		
	}
	
	
	
	void	xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
		
	}
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
		
	}
	void	ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	void zfun()
	{
		zval = xval * ydashval;
		
		
		
	}
	/// <summary>
	/// Order matters: xdashval feeds ydashfun, and xval with ydashval feeds zfun. Example: 256x128
	/// button gives xval 2, xdashval 96, ydashval 5, zval 10, so on a 1280 screen the inset is
	/// 256x128.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{	
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
		
	}
	
	
	void OnGUI()
	{
		
		
		textStyle.fontSize = Screen.width/32;
		
		// Alpha rises 0.0025 per OnGUI call, so the fade takes 400 calls, not a fixed time.
		if(a<1)
			a=a+0.0025f;
		
		textStyle.normal.textColor=new Color(1f,1f,1f,a);
		textStyle.font=scoreFont;
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/1.65f,200,100),"" + PlayerPrefs.GetInt(gameEnum.Score), textStyle);
		// Shows the level score, which is always 0 on this screen.
		GUI.Label(new Rect(Screen.width/2,Screen.height/2.245f,200,100),"" + levelscore, textStyle);
		Score=PlayerPrefs.GetInt(gameEnum.Score);
		
	}
}
