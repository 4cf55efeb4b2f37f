// Stand-in for the ad settings reader: a working replacement that reads the settings file from the
// Resources folder beside the program (no download; the URLs in AdIDs can't be reached here).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

public class IntegerReadXML
{
	// Each key constant of AdIDs with the static field that takes its value.
	static readonly string[,] fields =
	{
		{ AdIDs.ADMOB, "Admob_ID" }, { AdIDs.APPODEAL, "AppodealKey" }, { AdIDs.XML_LINK, "XML_Url" },
		{ AdIDs.BACKUP_XML_LINK, "Backup_XML_Url" }, { AdIDs.RESOURCES_XML, "Resources_XML_FileName" },
		{ AdIDs.XML_ID_PREF, "Xml_ID" }, { AdIDs.IS_PORTRAIT, "IsPortraitGame" }, { AdIDs.NEXT_LEVEL, "NextLevel" },
		{ AdIDs.NEXT_LEVEL_LOADTIME, "NextLevelLoadTime" }, { AdIDs.AD_DELAY_TIME, "AdDelayTime" },
		{ AdIDs.PLAYGAMESERVICES_ID, "ClientID" }, { AdIDs.LEADERBOARD_ID, "LeaderBoardID" },
		{ AdIDs.GAME_URL, "GameUrl" }, { AdIDs.GAME_NAME, "GameName" }, { AdIDs.GAME_CAPTION, "GameCaption" },
		{ AdIDs.GAME_ICON_URL, "IconURL" }, { AdIDs.GAME_DESCRIPTION, "Description" },
		{ AdIDs.GAME_PACKAGE_NAME, "GamePackageName" }, { AdIDs.INAPPBILLING_KEY, "GoogleIABKey" },
	};

	// Sets each AdIDs field from the element of its key; a key the file lacks leaves the field.
	public static void GetAdDetails()
	{
		XElement root = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", AdIDs.Resources_XML_FileName + ".xml")).Root;
		for (int i = 0; i < fields.GetLength(0); i++)
		{
			XElement e = root.Element(fields[i, 0]);
			if (e == null) continue;
			FieldInfo f = typeof(AdIDs).GetField(fields[i, 1]);
			f.SetValue(null, Convert.ChangeType(e.Value.Trim(), f.FieldType, CultureInfo.InvariantCulture));
		}
	}
}
