/// <summary>
/// The PlayerPrefs key names that the scripts share.
/// </summary>
public class GameEnums {
	public const string TotalUnlockedChars = "TotalUnlockedChars";
	public const string IsAppStart = "IsAppStart";
	public const string myGameStarted = "myGameStarted";
	public const string keysNumber = "keysNumber";
}
