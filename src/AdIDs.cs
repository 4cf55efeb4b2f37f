using UnityEngine;
/// <summary>
/// The const strings are key names, and the static fields of matching meaning hold the values in
/// use, starting from the defaults below.
/// </summary>
public class AdIDs : MonoBehaviour
{

    public const string ADMOB="AdmobID";
    public const string APPODEAL="AppodealKey";

    //Extras
    public const string XML_LINK="XmlUrl";
    public const string BACKUP_XML_LINK="BackUpXmlUrl";
    public const string RESOURCES_XML="LocalXmlFileName";
    public const string XML_ID_PREF="XmlID";
    public const string IS_PORTRAIT="IsPortraitGame";
    public const string NEXT_LEVEL="NextLevel";
    public const string NEXT_LEVEL_LOADTIME="LevelLoadTime";
    public const string AD_DELAY_TIME="AdDelayTime";

    //GPGS API KEYS
    public const string PLAYGAMESERVICES_ID="ClientID";
    public const string LEADERBOARD_ID="LeaderBoardID";

    //GAME SHARE KEYS
    public const string GAME_URL="MarketLink";
    public const string GAME_NAME="GameName";
    public const string GAME_CAPTION="GameCaption";
    public const string GAME_ICON_URL="GameIconURL";
    public const string GAME_DESCRIPTION="GameDescription";
    public const string GAME_PACKAGE_NAME="GamePackageName";

    // InApp Billing
    public const string INAPPBILLING_KEY="GoogleIABKey";

    //AdIDs
    public static string Admob_ID;
    public static string AppodealKey;

    //Extras
    public static string XML_Url="https://config.example/xmlconfig/allcomman.xml";
    public static string Backup_XML_Url="http://backup.example/mg/allcomman.xml";
    public static string Resources_XML_FileName="allcomman";
    public static int Xml_ID=2;
    public static bool IsPortraitGame=true;
    public static string NextLevel="Menu";
    public static float NextLevelLoadTime=0.5f;
    public static int AdDelayTime=90;

    //GPGS IDs
    public static string ClientID="YOUR_CLIENT_ID";
    public static string LeaderBoardID="YOUR_LEADERBOARD_ID";

    //Game Share IDs
    public static string GameUrl=string.Empty;
    public static string GameName=string.Empty;
    public static string GameCaption=string.Empty;
    public static string IconURL=string.Empty;
    public static string Description=string.Empty;
    public static string GamePackageName="com.calvivia.archery3d";

    //InApp Key
    public static string GoogleIABKey="YOUR_GOOGLE_IAB_PUBLIC_KEY";


    /// <summary>
    /// This is main function that retrieves all the data from the XML file when called.
    /// Please do call it where ever you want to retrieve the data.
    /// </summary>
    public static void GetAllIDs()
    {
        // Nothing is read here; the retrieval happens in IntegerReadXML.GetAdDetails.
        IntegerReadXML.GetAdDetails();
    }
}
