/// <summary>
/// The static state that the scripts share across scenes.
/// </summary>
public class AppCount {

	public static int LanguageSelected;
	public static bool LanguageChanged;
	public static bool ShowAdmobOnMainMenu;
	public static bool chartBoostMainMenu;
	public static bool FirstTimePlaying;
	public static bool PauseGame;
}
