/*
 * Runs the level-complete screen. On start it sizes its GUI textures to the screen, slides and
 * fades in the box and buttons with iTween, adds 1000 points to the saved score, raises the saved
 * unlocked-level count to the current level when that is higher, and shows ads. Each mouse press
 * is then tested against the share, home and next button rectangles, while OnGUI fades in the
 * total and level scores.
 */
using UnityEngine;

public class levelcompleFinal : MonoBehaviour {
	
	
	public GameObject levelcompletepage;
	GUITexture[] levelcompletetextures;
	GUITexture[] allscreens;
	public GameObject buttonsmainpos;
	public GameObject boxmainpos;
	float aspectRatio, widthOnMinScreen,widthDivisor,heightDivisor;
	int Score;
	int levelscore;
	RaycastHit hit =new RaycastHit();
	Ray ray= new Ray();
	float a=0;
	public Camera cam;
	public Font scoreFont;
	GUIStyle textStyle = new GUIStyle();
	public static int unlocklevel;
	public static int nextlevel;
	
	// Use this for initialization
	void Start ()
	{

		a=0;
		levelscore=1000;
		levelcompletetextures=levelcompletepage.transform.GetComponentsInChildren<GUITexture>();
		allscreens=this.transform.GetComponentsInChildren<GUITexture>();
		resolutionIndependent();
		iTween.MoveTo(GameObject.Find("box").gameObject,iTween.Hash("y",boxmainpos.transform.position.y,"time",0.7f,"delay",0.01,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("home").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y,"time",0.7f,"delay",0.4,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("nxtbtn").gameObject,iTween.Hash("y",buttonsmainpos.transform.position.y,"time",0.7f,"delay",0.5,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("facebook").gameObject,iTween.Hash("alpha",1,"time",1f,"delay",0.7,"easetype","easeincubic"));
		nextlevel= JControlledCar.currentlevel;
		unlocklevel= nextlevel ;
		
		Invoke("forad",1.3f);
		// The 1000 points are added once per Start, so the stored score grows every time this
		// screen opens.
		PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore);
		if(unlocklevel>PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
		}
		
		// The increment comes after saving, so PlayerPrefs keeps the current level while the
		// static unlocklevel ends one higher. For example, level 3 stores 3 and leaves unlocklevel
		// at 4.
		unlocklevel++;
				
		GSConfig.checkAchievments();
		IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);		
	}
	
	
	void forad()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		print("level number:::"+JControlledCar.currentlevel);
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	}
	
	void clickcontrol(Vector2 position)
	{
		print("..........");
		
		// These are separate ifs, so a press inside overlapping rectangles runs every matching
		// action.
		if (GameObject.Find("facebook").guiTexture.GetScreenRect().Contains(position)) 
		{
			IntegerAdsManager.Instance.Share();			
		}
		if (GameObject.Find("home").guiTexture.GetScreenRect().Contains(position)) 
		{
			// Home goes through the Loading scene, which learns its target from the static
			// Loading.levelName. Next loads the menu directly and sets
			// MenuFinal.cameFromLevelCompeter for that scene to read.
			Loading.levelName = "MENU PAGES";
			Application.LoadLevel("Loading");	
		}
		if (GameObject.Find("nxtbtn").guiTexture.GetScreenRect().Contains(position)) 
		{
			nextlevel++;	
			MenuFinal.levelcount++;	
			MenuFinal.cameFromLevelCompeter = true;		
			Application.LoadLevel("MENU PAGES");
		}
	}
	void resolutionIndependent()
	{
		// Each texture's authored pixelInset is the reference size. Both sides of the new inset
		// derive from Screen.width, so the button keeps its proportions, and the inset is centred
		// on the object's position.
		foreach(GUITexture g in allscreens)
		{
			if(g.gameObject.tag!="bg")
			{
				// The size is scaled from a 1280-wide layout to a 480 minimum. For a 256x128
				// button, aspectRatio=2, widthOnMinScreen=96, widthDivisor=5 and heightDivisor=10,
				// so on an 800-wide screen it becomes 160x80.
				buttoncalculations(g.pixelInset.width,g.pixelInset.height,1280,480);
				g.pixelInset= new Rect((-Screen.width/widthDivisor)/2,(-Screen.width/heightDivisor)/2,Screen.width/widthDivisor,Screen.width/heightDivisor);	
			}
			else
			{
				g.pixelInset= new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			}
		}
	}
	
	void calcAspectRatio(float  buttonwidth,float buttonheight)
	{
		aspectRatio=buttonwidth/buttonheight;
	}
	void calcWidthOnMinScreen(float buttonwidth,float pageres,float minscreen)
	{
		widthOnMinScreen=buttonwidth*minscreen/pageres;
	}
	void calcWidthDivisor(float minscreen,float widthOnMinScreen)
	{
		widthDivisor=minscreen/widthOnMinScreen;
	}
	void calcHeightDivisor()
	{
		heightDivisor=aspectRatio*widthDivisor;
	}

	
	/// <summary>
	/// The helpers must run in this order because each reads the field the previous one set:
	/// heightDivisor needs both aspectRatio and widthDivisor.
	/// </summary>
	void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen)
	{
		calcAspectRatio( buttonwidth, buttonheight);
		calcWidthOnMinScreen( buttonwidth,pageres,minscreen);
		calcWidthDivisor(minscreen,widthOnMinScreen);
		calcHeightDivisor();
	}	
	
	
	void OnGUI()
	{
		// The font size is a 32nd of the screen width, which is 40 on a 1280-wide screen.
		textStyle.fontSize = Screen.width/32;
		// Alpha rises 0.0025 per OnGUI call, so the labels reach full opacity after 400 calls.
		if(a<1)
		{
			a=a+0.0025f;
		}
		textStyle.normal.textColor =new Color(1f, 1f, 1f,a);
		textStyle.font = scoreFont;
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/1.65f,200,100),PlayerPrefs.GetInt(gameEnum.Score).ToString(),textStyle);
		GUI.Label(new Rect(Screen.width/2.15f,Screen.height/2.245f,200,100),levelscore.ToString(),textStyle);
		Score=PlayerPrefs.GetInt(gameEnum.Score);
	}
}
