/*
 * Builds the win screen. Start resizes every child GUITexture against screen width, stretches
 * bg-tagged ones across the screen, and slides box, home and facebook to target heights. Each
 * click is tested against the home texture, and a hit loads the Loading scene with the menu as
 * target. OnGUI fades in two labels: the stored Score and a fixed level score.
 */
using UnityEngine;
public class GameWinFinal : MonoBehaviour {

	public GameObject gamewin;
	private GUITexture [] gamewintextures;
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
	/// Label alpha rises by 0.0025 per OnGUI call, which can run several times a frame, and reaches
	/// 1 after 400 calls.
	/// </summary>
	float a;
	public Camera cam;

	GUIStyle textStyle=new GUIStyle();

	public Font scoreFont;
	int Score;

	void Start()
	{
		a=0;
		levelscore=1000;
		
		gamewintextures=gamewin.transform.GetComponentsInChildren<GUITexture>();
		allscreens = transform.GetComponentsInChildren<GUITexture>();
		
		resolutionIndependent();
		
		
		
		// Only y is tweened, and delays of 0.01, 0.40 and 0.50 seconds stagger the arrivals.
		iTween.MoveTo(GameObject.Find("box").gameObject,iTween.Hash("y",boxmainpos.transform.position.y, "time", 0.7f, "delay", 0.01, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("home").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.40, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("facebook").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y, "time", 0.7f, "delay", 0.50, "easetype", "easeOutExpo"));
		
		Invoke("forad",1.3f);
		
	}
	void forad()
	{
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
		// GetScreenRect and mousePosition both use bottom-left screen pixels, so the click
		// position compares directly.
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
				// Height also divides Screen.width, which keeps the source aspect; on a 1920-wide
				// screen a 256x128 button becomes a 384x192 inset at (-192,-96), centred on its
				// position.
				texture.pixelInset = new Rect((-Screen.width/widthDivisor)/2, (-Screen.width/heightDivisor)/2,Screen.width/widthDivisor,Screen.width/heightDivisor);
			}
			
			else
			{
				// Covers the whole screen when the texture sits at viewport centre.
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
		widthOnMinScreen = buttonwidth * minscreen / pageres;
		
	}
	void	calcWidthDivisor(float minscreen, float widthOnMinScreen)
	{
		// minscreen cancels out, so this equals pageres over button width: 1280/256 = 5.
		widthDivisor = minscreen / widthOnMinScreen;
	}
	
	void calcHeightDivisor()
	{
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
		
		
		// At 1280 wide the font size is 40.
		textStyle.fontSize = Screen.width/32;
		
		if(a<1)
			a=a+0.0025f;
		
		
		textStyle.normal.textColor=new Color(1f,1f,1f,a);
		
		
		textStyle.font=scoreFont;
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/1.65f,200,100),"" + PlayerPrefs.GetInt(gameEnum.Score), textStyle);
		
		
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/2.245f,200,100),"" + levelscore, textStyle);
		
		
		Score=PlayerPrefs.GetInt(gameEnum.Score);

		
		
	}
	
}
