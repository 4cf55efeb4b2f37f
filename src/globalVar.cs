/*
 * Sets per-day gameplay tuning that other scripts read through static fields. Awake restores the
 * all-days earning total from PlayerPrefs and places two hidden hint textures. Start looks up the
 * stored number for the day named by the CurbtnDayText preference and from it picks the fuel
 * drain, the timer's starting minutes and the payouts for dollars, bonuses and time bonuses.
 * Because the fields are static, they keep their values across scene loads until set again.
 */
using UnityEngine;

public class globalVar : MonoBehaviour {
	
	public static float daysScore;
	GUIText _score;
	public static float fuelDecrement;
	public static  int dollarValue;
	public static int passengerCount = 0;		// no. of passengerCollected
	public static int totalCash =0;    	// summation of dollar*dollarValue
	public static  int bonusValue;
	public static  int cashCollected=0;		// no of bonus
	public static int totalBonus =0;		// summation of bonus*bonusValue
	public static  int timeBonusValue;
	public static  int timebonusCollected=0;
	public static int totaltimeBonus =0;
	public static bool pickUp1=true,drop1=true;
	public static int dayEarningTotal=0;
	public static int allDaysEarning=0;
	public static GUITexture helpNote;
	public static GUITexture helpNote2;
	public Texture2D helpIcons;
	public Texture2D helpIcon2;
	public static bool dropping = false;
	public static int totalScore = 0;
	public static float  dollar=0;



	void Awake()
	{

		allDaysEarning=PlayerPrefs.GetInt("AllDaysEarning");
		// Both hint textures sit at 40% of the screen width and 80% of its height. On a 1280x720
		// screen the first is 128x93.6 pixels at (512, 576) and the second is 128x72. They stay
		// hidden here.
		helpNote=GameObject.Find("takeLeft").guiTexture;
		helpNote.pixelInset= new Rect (Screen.width/2.5f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.13f);
		helpNote.enabled=false;
		helpNote2=GameObject.Find("takeRight").guiTexture;
		helpNote2.pixelInset= new Rect (Screen.width/2.5f,Screen.height*0.8f,Screen.width*0.1f,Screen.height*0.1f);
		helpNote2.enabled=false;
	}

	void Start () 
	{

		// The day number is read from the key "CurbtnDay" plus the stored CurbtnDayText string.
		// PlayerPrefs.GetInt returns 0 for a missing key, and for 0 or any negative value none of
		// these branches runs, so fuelDecrement and timerClass.minuteRemaining keep whatever they
		// held before.
		if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==1)
		{
			fuelDecrement=0.03f;
			timerClass.minuteRemaining=1;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==2)
		{
			fuelDecrement=0.012f;
			timerClass.minuteRemaining=2;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==3)
		{
			fuelDecrement=0.012f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==4)
		{
			fuelDecrement=0.007f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==5)
		{
			fuelDecrement=0.007f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==6)
		{
			fuelDecrement=0.01f;
			timerClass.minuteRemaining=6;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==7)
		{
			fuelDecrement=0.016f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==8)
		{
			fuelDecrement=0.016f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==9)
		{
			fuelDecrement=0.007f;
			timerClass.minuteRemaining=5;
		}
		else if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))==10)
		{
			fuelDecrement=0.007f;
			timerClass.minuteRemaining=5;
		}
		if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))>10)
		{
			fuelDecrement=0.007f;
			timerClass.minuteRemaining=5;
		}

		if(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText"))<=10)
		{

			switch(PlayerPrefs.GetInt("CurbtnDay"+PlayerPrefs.GetString("CurbtnDayText")))
			{
			case 1:
				dollarValue=200;
				bonusValue=100;
				timeBonusValue=100;
				break;
			case 2:
				dollarValue=150;
				bonusValue=100;
				timeBonusValue=100;
				break;
			case 3:
				dollarValue=200;
				bonusValue=150;
				timeBonusValue=150;
				break;
			case 4:
				dollarValue=250;
				bonusValue=200;
				timeBonusValue=200;
				break;
			case 5:
				dollarValue=300;
				bonusValue=250;
				timeBonusValue=250;
				break;
			case 6:
				dollarValue=200;
				bonusValue=100;
				timeBonusValue=100;
				break;
			case 7:
				dollarValue=150;
				bonusValue=100;
				timeBonusValue=100;
				break;
			case 8:
				dollarValue=200;
				bonusValue=150;
				timeBonusValue=150;
				break;
			case 9:
				dollarValue=250;
				bonusValue=200;
				timeBonusValue=200;
				break;
			case 10:
				dollarValue=300;
				bonusValue=250;
				timeBonusValue=250;
				break;
			// This case is reached only for values of 0 or below, since the enclosing check
			// excludes anything above 10. It gives the same payouts as day 1.
			default:
				dollarValue=200;
				bonusValue=100;
				timeBonusValue=100;
				break;
			}
		}
		else
		{
			// Past day 10 the payout is not reset but grows by 10 from its current static value on
			// each Start, so 200 becomes 210 and then 220 on the next load.
			dollarValue+=10;
		}
	}
}
