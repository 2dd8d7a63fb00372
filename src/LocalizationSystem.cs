/// <summary>
/// The languages the game's text comes in; Preferences saves one as its number.
/// </summary>
public class LocalizationSystem {

	public enum Languages { English };
}
