/// <summary>
/// The PlayerPrefs key names that the end screens share.
/// </summary>
public class gameEnum {

	public const string Score="Score";
	public const string LevelsUnlocked="LevelsUnlocked";
}
