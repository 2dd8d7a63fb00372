/*
 * Keeps one instance alive across scene loads and holds settings in static fields; the first
 * instance to wake loads language, music and effects toggles and both volumes from PlayerPrefs,
 * and later copies destroy themselves. SaveConfigs writes those same five values back; the video
 * fields are neither loaded nor saved here.
 */
using UnityEngine;

public class Preferences : MonoBehaviour {
	
	#region Constant Variables

	/// <summary>
	/// These strings are the PlayerPrefs key names; changing one means values saved under the old
	/// name are no longer found, and loading falls back to the defaults.
	/// </summary>
	private const string LANGKEY = "2509";
	private const string FXKEY = "2510";
	private const string MUSICKEY = "2511";
	private const string VOLUMEFXKEY = "2512";
	private const string VOLUMEMUSICKEY = "2513";

	#endregion
	#region Variables

	public static LocalizationSystem.Languages Language;
	public static bool Music;
	public static bool FX;
	public static float MusicVolume;
	public static float FXVolume;
	public static bool Fullscreen;
	public static int General;
	public static int Anisotrophy;
	public static int MaxDistance;
	public static int TerrainQuality;
	public static int TextureQuality;

	#endregion
	#region Getters And Setters

	private static Preferences instance = null;
	
	public static Preferences Instance{
		get{
			return instance;
		}
	}
	#endregion
	#region Methods

	void Awake(){
		// Unity's object-to-bool conversion treats a destroyed instance as missing too, so a new
		// copy can take over.
		if(!instance){
			instance = this;
			DontDestroyOnLoad(gameObject);
			LoadConfigs();
		}
		else{
			Destroy(gameObject);
		}
	}
	public void GetVideoSettings(){
		Debug.Log(QualitySettings.names[QualitySettings.GetQualityLevel()]);

		foreach (Resolution resolution in Screen.resolutions) {
			// Logs each supported mode in the form width x height at refresh rate, for example
			// "1920x1080@60Hz".
			Debug.Log (resolution.width.ToString()+"x"+resolution.height.ToString()+"@"+resolution.refreshRate.ToString()+"Hz");
		}
	}

	public static void LoadConfigs(){
		// Defaults when a key is absent: language 0, music and effects on, both volumes 1.0;
		// toggles are stored as 1 or 0, and any other stored int reads as false.
		Language = (LocalizationSystem.Languages)PlayerPrefs.GetInt(LANGKEY, 0);
		Music = PlayerPrefs.GetInt(MUSICKEY, 1)==1;
		FX = PlayerPrefs.GetInt(FXKEY, 1)==1;
		MusicVolume = PlayerPrefs.GetFloat(VOLUMEMUSICKEY, 1.0f);
		FXVolume = PlayerPrefs.GetFloat(VOLUMEFXKEY, 1.0f);
	}
	public static void SaveConfigs(){
		PlayerPrefs.SetInt(LANGKEY, (int)Language);
		PlayerPrefs.SetInt(MUSICKEY, Music?1:0);
		PlayerPrefs.SetInt(FXKEY, FX?1:0);
		PlayerPrefs.SetFloat(VOLUMEMUSICKEY, MusicVolume);
		PlayerPrefs.SetFloat(VOLUMEFXKEY, FXVolume);
	}
	#endregion	
}
