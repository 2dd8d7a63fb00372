/*
 * Maps readable C# names to fixed uppercase identifier strings, one read-only static property per
 * string, so callers write LocalizationKeys.NewGame instead of typing "NEW_GAME" by hand. Each
 * getter returns the same literal on every access and holds no state, so the class needs no setup
 * and its members can be read in any order from anywhere. Most identifiers spell the property name
 * in upper snake case; the places where the spelling differs are noted next to them. The keys are
 * grouped by the menu, score and how-to-play sections marked by the divider comments.
 */
using UnityEngine;

/// <summary>
/// Static and with getters only, so nothing here can be reassigned at runtime; because these are
/// properties rather than const fields, they cannot be used as switch case labels or attribute
/// arguments, and callers compare the returned strings with ordinary string equality.
/// </summary>
public static class LocalizationKeys {
	/// <summary>
	/// These four keys sit before the region and its section dividers; as everywhere in the class,
	/// the returned literal is the real contract, so editing a string changes what every caller
	/// passes on while the property name stays the same.
	/// </summary>
	public static string Loading{get{return "LOADING";}}
	public static string HowToPlay{get{return "HOW_TO_PLAY";}}
	public static string Skip{get{return "SKIP";}}
	public static string Submit{get{return "SUBMIT";}}

		#region Esquemada

		//<------------------------------Menus-------------------------------------->
		//<----------------------Main Menu------------------>
		public static string NewGame{get{return "NEW_GAME";}}
		/// <summary>
		/// Kept as a separate key from NewGame, "NEW_GAME_CONFIRM" versus "NEW_GAME", so the
		/// confirmation prompt can carry text of its own instead of reusing the button label.
		/// </summary>
		public static string NewGameConfirm{get{ return "NEW_GAME_CONFIRM";}}
		public static string Continue{get{return "CONTINUE";}}
		public static string Options{get{return "OPTIONS";}}
		public static string Credits{get{return "CREDITS";}}
		public static string Quit{get{return "QUIT";}}

		//<----------------------Options menu------------------>
		public static string VideoOptions{get{return "VIDEO_OPTIONS";}}
		public static string Resolutions{get{return "RESOLUTIONS";}}
		public static string GeneralSettings{get{return "GENERAL_SETTINGS";}}
		public static string Performance{get{return "PERFORMANCE";}}
		public static string Quality{get{return "QUALITY";}}
		/// <summary>
		/// The key keeps the property's single-d spelling, "ADITIONAL_SETTINGS"; renaming the
		/// property alone leaves this string unchanged, and anything matched against it must use
		/// the same spelling.
		/// </summary>
		public static string AditionalSettings{get{return "ADITIONAL_SETTINGS";}}
		public static string AnisotropicFilter{get{return "ANISOTROPIC_FILTER";}}
		public static string TerrainDetail{get{return "TERRAIN_DETAIL";}}
		/// <summary>
		/// VeryLow, Low, Lower, Medium, High, Higher and VeryHigh give seven distinct level labels,
		/// though they are not contiguous here: OK, Apply, Cancel, the audio keys and BackOptions
		/// sit between Medium and High.
		/// </summary>
		public static string VeryLow{get{return "VERY_LOW";}}
		public static string Low{get{return "LOW";}}
		public static string Lower{get{return "LOWER";}}
		public static string Medium{get{return "MEDIUM";}}
		/// <summary>
		/// The one key in this group whose string is identical to its property name, since "OK" has
		/// no word break to turn into an underscore.
		/// </summary>
		public static string OK{get{return "OK";}}
		public static string Apply{get{return "APPLY";}}
		public static string Cancel{get{return "CANCEL";}}
		public static string AudioOptions{get{return "AUDIO_OPTIONS";}}
		/// <summary>
		/// BackOptions and BackCredits return different keys, "BACK_OPTIONS" and "BACK_CREDITS", so
		/// the two back buttons can show different text even though both mean going back.
		/// </summary>
		public static string BackOptions{get{return "BACK_OPTIONS";}}
		public static string SoundTrackVolume{get{return "SOUND_TRACK_VOLUME";}}
		public static string SoundEffectsVolume{get{return "SOUND_EFFECTS_VOLUME";}}
		public static string High{get{return "HIGH";}}
		public static string Higher{get{return "HIGHER";}}
		public static string VeryHigh{get{return "VERY_HIGH";}}
		public static string ViewDistance{get{return "VIEW_DISTANCE";}}
		/// <summary>
		/// Near and Far are the only two view-distance labels defined, unlike the seven-step scale
		/// above; None, just below, is a separate key rather than one of these steps.
		/// </summary>
		public static string Near{get{return "NEAR";}}
		public static string Far{get{return "FAR";}}
		public static string TextureQuality{get{return "TEXTURE_QUALITY";}}
		public static string None{get{return "NONE";}}

		//<------------------------Credits------------------------>

		public static string BackCredits{get{return "BACK_CREDITS";}}
		//<---------------------Game Over--------------------->
		public static string Ranking{get{return "RANKING";}}

		//<------------------------Insanity---------------------->
		public static string Good{get{return "GOOD";}}
		/// <summary>
		/// Good, Great, Awesome, Unbelievable and Insane form a five-key group, each a single word
		/// so the string is simply the property name in capitals.
		/// </summary>
		public static string Great{get{return "GREAT";}}
		public static string Awesome{get{return "AWESOME";}}
		public static string Unbelievable{get{return "UNBELIEVABLE";}}
		public static string Insane{get{return "INSANE";}}

		//<----------------------Pause Menu-------------------->

		public static string GameOver{get{return "GAME_OVER";}}
		public static string ResumeGame{get{return "RESUME_GAME";}}
		public static string StageSelection{get{return "STAGE_SELECTION";}}
		public static string MainMenu{get{return "MAIN_MENU";}}
		public static string Video{get{return "VIDEO";}}
		public static string Audio{get{return "AUDIO";}}
		public static string FullScreen{get{return "FULL_SCREEN";}}

		//<----------------------Chain pop-up-------------------->

		public static string Boom{get{return "BOOM";}}
		public static string Terrible{get{return "TERRIBLE";}}
		public static string Splash{get{return "SPLASH";}}

		//<-------------------------Exploson-------------------->

		public static string Ludicrous{get{return "LUDICROUS";}}
		/// <summary>
		/// Every capital after the first becomes a new underscore-separated word, giving
		/// "BIG_BADA_BOOM" from BigBadaBoom.
		/// </summary>
		public static string BigBadaBoom{get{return "BIG_BADA_BOOM";}}

		//<--------------------------Score---------------------->

		public static string TimeBonus{get{return "TIME_BONUS";}}
		public static string Collectables{get{return "COLLECTABLES";}}
		public static string MaxChain{get{return "MAX_CHAIN";}}
		public static string MaxCombo{get{return "MAX_COMBO";}}
		public static string Crashes{get{return "CRASHES";}}
		public static string LevelScore{get{return "LEVEL_SCORE";}}
		/// <summary>
		/// The longest key in the score group; each of its four words is split by an underscore,
		/// "SCORE_AT_LEVEL_START".
		/// </summary>
		public static string ScoreAtLevelStart{get{return "SCORE_AT_LEVEL_START";}}
		public static string TotalScore{get{return "TOTAL_SCORE";}}
		public static string Rank{get{return "RANK";}}
		public static string PersonalRecord{get{return "PERSONAL_RECORD";}} 
		public static string Achievements{get{return "ACHIEVEMENTS";}}
		public static string Action{get{return "ACTION";}}

		//<-------------------------------HowToPlay-------------------------------------->
		//<------------------------Page 1----------------------->

		public static string HelpText1{get{return "HELP_TEXT_1";}}
		public static string Move{get{return "MOVE";}}

		//<------------------------Page 2----------------------->

		public static string HelpText2{get{return "HELP_TEXT_2";}}
		public static string Position{get{return "POSITION";}}

		//<--------------------------------Credtis-------------------------------------->

		public static string PlayerName{get{return "PLAYER_NAME";}}
		public static string Score{get{return "SCORE";}}
		public static string EnterYourName{get{return "ENTER_YOUR_NAME";}}
		public static string Life{get{return "LIFE";}}
		public static string Points{get{return "POINTS";}}

		/// <summary>
		/// Returns "SUBMITSCORE" with no underscore between the two words, unlike the other
		/// multiword keys here, so anything matched against it must use that exact spelling.
		/// </summary>
		public static string SubmitScore{get{return "SUBMITSCORE";}}
		public static string DoYouWantToSubmit{get{return "DO_YOU_WANT_TO_SUBMIT";}}
		public static string Next{get{return "NEXT";}}
		public static string Previous{get{return "PREVIOUS";}}
		/// <summary>
		/// Next, Previous and Page are single-word keys whose strings equal their property names in
		/// capitals.
		/// </summary>
		public static string Page{get{return "PAGE";}}

		/// <summary>
		/// From here on keys follow the shape HOW_TO_PLAY{page}_TEXT{line}, with the page number
		/// directly after PLAY and the line number directly after TEXT; page 1 defines six lines,
		/// TEXT1 through TEXT6.
		/// </summary>
		public static string HowToPlay1Text1{get{return "HOW_TO_PLAY1_TEXT1";}}
		public static string HowToPlay1Text2{get{return "HOW_TO_PLAY1_TEXT2";}}
		public static string HowToPlay1Text3{get{return "HOW_TO_PLAY1_TEXT3";}}
		public static string HowToPlay1Text4{get{return "HOW_TO_PLAY1_TEXT4";}}
		public static string HowToPlay1Text5{get{return "HOW_TO_PLAY1_TEXT5";}}
		public static string HowToPlay1Text6{get{return "HOW_TO_PLAY1_TEXT6";}}

		//-------------------------------------------------

		public static string HowToPlay2Text1{get{return "HOW_TO_PLAY2_TEXT1";}}
		public static string HowToPlay2Text2{get{return "HOW_TO_PLAY2_TEXT2";}}
		public static string HowToPlay2Text3{get{return "HOW_TO_PLAY2_TEXT3";}}
		public static string HowToPlay2Text4{get{return "HOW_TO_PLAY2_TEXT4";}}
		public static string HowToPlay2Text5{get{return "HOW_TO_PLAY2_TEXT5";}}
		public static string HowToPlay2Text6{get{return "HOW_TO_PLAY2_TEXT6";}}
		public static string HowToPlay2Text7{get{return "HOW_TO_PLAY2_TEXT7";}}
		public static string HowToPlay2Text8{get{return "HOW_TO_PLAY2_TEXT8";}}
		public static string HowToPlay2Text9{get{return "HOW_TO_PLAY2_TEXT9";}}
		/// <summary>
		/// Numbers are not zero-padded, so line ten is "TEXT10"; code that builds these keys from a
		/// page and a line number must concatenate the plain numbers to match.
		/// </summary>
		public static string HowToPlay2Text10{get{return "HOW_TO_PLAY2_TEXT10";}}

		//--------------------------------------------------

		public static string HowToPlay3Text1{get{return "HOW_TO_PLAY3_TEXT1";}}
		public static string HowToPlay3Text2{get{return "HOW_TO_PLAY3_TEXT2";}}
		public static string HowToPlay3Text3{get{return "HOW_TO_PLAY3_TEXT3";}}
		public static string HowToPlay3Text4{get{return "HOW_TO_PLAY3_TEXT4";}}
		public static string HowToPlay3Text5{get{return "HOW_TO_PLAY3_TEXT5";}}
		public static string HowToPlay3Text6{get{return "HOW_TO_PLAY3_TEXT6";}}
		public static string HowToPlay3Text7{get{return "HOW_TO_PLAY3_TEXT7";}}
		public static string HowToPlay3Text8{get{return "HOW_TO_PLAY3_TEXT8";}}
		public static string HowToPlay3Text9{get{return "HOW_TO_PLAY3_TEXT9";}}
		public static string HowToPlay3Text10{get{return "HOW_TO_PLAY3_TEXT10";}}
		public static string HowToPlay3Text11{get{return "HOW_TO_PLAY3_TEXT11";}}
		public static string HowToPlay3Text12{get{return "HOW_TO_PLAY3_TEXT12";}}

		//------------------------------------------------

		public static string HowToPlay4Text1{get{return "HOW_TO_PLAY4_TEXT1";}}
		public static string HowToPlay4Text2{get{return "HOW_TO_PLAY4_TEXT2";}}
		public static string HowToPlay4Text3{get{return "HOW_TO_PLAY4_TEXT3";}}
		public static string HowToPlay4Text4{get{return "HOW_TO_PLAY4_TEXT4";}}
		public static string HowToPlay4Text5{get{return "HOW_TO_PLAY4_TEXT5";}}
		public static string HowToPlay4Text6{get{return "HOW_TO_PLAY4_TEXT6";}}

		//---------------------------------------------

		public static string HowToPlay5Text1{get{return "HOW_TO_PLAY5_TEXT1";}}
		public static string HowToPlay5Text2{get{return "HOW_TO_PLAY5_TEXT2";}}
		public static string HowToPlay5Text3{get{return "HOW_TO_PLAY5_TEXT3";}}
		public static string HowToPlay5Text4{get{return "HOW_TO_PLAY5_TEXT4";}}
		public static string HowToPlay5Text5{get{return "HOW_TO_PLAY5_TEXT5";}}
		public static string HowToPlay5Text6{get{return "HOW_TO_PLAY5_TEXT6";}}
		public static string HowToPlay5Text7{get{return "HOW_TO_PLAY5_TEXT7";}}
		public static string HowToPlay5Text8{get{return "HOW_TO_PLAY5_TEXT8";}}
		public static string HowToPlay5Text9{get{return "HOW_TO_PLAY5_TEXT9";}}
		public static string HowToPlay5Text10{get{return "HOW_TO_PLAY5_TEXT10";}}
		public static string HowToPlay5Text11{get{return "HOW_TO_PLAY5_TEXT11";}}
		public static string HowToPlay5Text12{get{return "HOW_TO_PLAY5_TEXT12";}}
		public static string HowToPlay5Text13{get{return "HOW_TO_PLAY5_TEXT13";}}
		public static string HowToPlay5Text14{get{return "HOW_TO_PLAY5_TEXT14";}}
		public static string HowToPlay5Text15{get{return "HOW_TO_PLAY5_TEXT15";}}
		public static string HowToPlay5Text16{get{return "HOW_TO_PLAY5_TEXT16";}}

		//------------------------------

		public static string HowToPlay6Text1{get{return "HOW_TO_PLAY6_TEXT1";}}
		public static string HowToPlay6Text2{get{return "HOW_TO_PLAY6_TEXT2";}}
		public static string HowToPlay6Text3{get{return "HOW_TO_PLAY6_TEXT3";}}
		public static string HowToPlay6Text4{get{return "HOW_TO_PLAY6_TEXT4";}}
		public static string HowToPlay6Text5{get{return "HOW_TO_PLAY6_TEXT5";}}
		public static string HowToPlay6Text6{get{return "HOW_TO_PLAY6_TEXT6";}}
		public static string HowToPlay6Text7{get{return "HOW_TO_PLAY6_TEXT7";}}
		public static string HowToPlay6Text8{get{return "HOW_TO_PLAY6_TEXT8";}}
		public static string HowToPlay6Text9{get{return "HOW_TO_PLAY6_TEXT9";}}
		public static string HowToPlay6Text10{get{return "HOW_TO_PLAY6_TEXT10";}}
		public static string HowToPlay6Text11{get{return "HOW_TO_PLAY6_TEXT11";}}
		public static string HowToPlay6Text12{get{return "HOW_TO_PLAY6_TEXT12";}}
		public static string HowToPlay6Text13{get{return "HOW_TO_PLAY6_TEXT13";}}
		public static string HowToPlay6Text14{get{return "HOW_TO_PLAY6_TEXT14";}}
		public static string HowToPlay6Text15{get{return "HOW_TO_PLAY6_TEXT15";}}
		public static string HowToPlay6Text16{get{return "HOW_TO_PLAY6_TEXT16";}}
		//---------------------------------

		public static string HowToPlay7Text1{get{return "HOW_TO_PLAY7_TEXT1";}}
		public static string HowToPlay7Text2{get{return "HOW_TO_PLAY7_TEXT2";}}
		public static string HowToPlay7Text3{get{return "HOW_TO_PLAY7_TEXT3";}}
		public static string HowToPlay7Text4{get{return "HOW_TO_PLAY7_TEXT4";}}
		public static string HowToPlay7Text5{get{return "HOW_TO_PLAY7_TEXT5";}}
		public static string HowToPlay7Text6{get{return "HOW_TO_PLAY7_TEXT6";}}
		public static string HowToPlay7Text7{get{return "HOW_TO_PLAY7_TEXT7";}}
		public static string HowToPlay7Text8{get{return "HOW_TO_PLAY7_TEXT8";}}
		public static string HowToPlay7Text9{get{return "HOW_TO_PLAY7_TEXT9";}}
		public static string HowToPlay7Text10{get{return "HOW_TO_PLAY7_TEXT10";}}
		public static string HowToPlay7Text11{get{return "HOW_TO_PLAY7_TEXT11";}}
		public static string HowToPlay7Text12{get{return "HOW_TO_PLAY7_TEXT12";}}

		//-------------------------------------

		public static string HowToPlay8Text1{get{return "HOW_TO_PLAY8_TEXT1";}}
		public static string HowToPlay8Text2{get{return "HOW_TO_PLAY8_TEXT2";}}
		public static string HowToPlay8Text3{get{return "HOW_TO_PLAY8_TEXT3";}}
		public static string HowToPlay8Text4{get{return "HOW_TO_PLAY8_TEXT4";}}
		public static string HowToPlay8Text5{get{return "HOW_TO_PLAY8_TEXT5";}}
		public static string HowToPlay8Text6{get{return "HOW_TO_PLAY8_TEXT6";}}
		public static string HowToPlay8Text7{get{return "HOW_TO_PLAY8_TEXT7";}}
		public static string HowToPlay8Text8{get{return "HOW_TO_PLAY8_TEXT8";}}
		public static string HowToPlay8Text9{get{return "HOW_TO_PLAY8_TEXT9";}}
		public static string HowToPlay8Text10{get{return "HOW_TO_PLAY8_TEXT10";}}
		public static string HowToPlay8Text11{get{return "HOW_TO_PLAY8_TEXT11";}}
		public static string HowToPlay8Text12{get{return "HOW_TO_PLAY8_TEXT12";}}
		public static string HowToPlay8Text13{get{return "HOW_TO_PLAY8_TEXT13";}}
		public static string HowToPlay8Text14{get{return "HOW_TO_PLAY8_TEXT14";}}
		public static string HowToPlay8Text15{get{return "HOW_TO_PLAY8_TEXT15";}}
		public static string HowToPlay8Text16{get{return "HOW_TO_PLAY8_TEXT16";}}

		//----------------------------------------

		public static string HowToPlay9Text1{get{return "HOW_TO_PLAY9_TEXT1";}}
		public static string HowToPlay9Text2{get{return "HOW_TO_PLAY9_TEXT2";}}
		public static string HowToPlay9Text3{get{return "HOW_TO_PLAY9_TEXT3";}}
		public static string HowToPlay9Text4{get{return "HOW_TO_PLAY9_TEXT4";}}
		public static string HowToPlay9Text5{get{return "HOW_TO_PLAY9_TEXT5";}}
		public static string HowToPlay9Text6{get{return "HOW_TO_PLAY9_TEXT6";}}
		public static string HowToPlay9Text7{get{return "HOW_TO_PLAY9_TEXT7";}}
		public static string HowToPlay9Text8{get{return "HOW_TO_PLAY9_TEXT8";}}
		public static string HowToPlay9Text9{get{return "HOW_TO_PLAY9_TEXT9";}}
		public static string HowToPlay9Text10{get{return "HOW_TO_PLAY9_TEXT10";}}
		public static string HowToPlay9Text11{get{return "HOW_TO_PLAY9_TEXT11";}}
		public static string HowToPlay9Text12{get{return "HOW_TO_PLAY9_TEXT12";}}
		public static string HowToPlay9Text13{get{return "HOW_TO_PLAY9_TEXT13";}}
		public static string HowToPlay9Text14{get{return "HOW_TO_PLAY9_TEXT14";}}
		public static string HowToPlay9Text15{get{return "HOW_TO_PLAY9_TEXT15";}}
		public static string HowToPlay9Text16{get{return "HOW_TO_PLAY9_TEXT16";}}

		//------------------------------------
		
		public static string HowToPlay10Text1{get{return "HOW_TO_PLAY10_TEXT1";}}
		public static string HowToPlay10Text2{get{return "HOW_TO_PLAY10_TEXT2";}}
		public static string HowToPlay10Text3{get{return "HOW_TO_PLAY10_TEXT3";}}
		public static string HowToPlay10Text4{get{return "HOW_TO_PLAY10_TEXT4";}}
		public static string HowToPlay10Text5{get{return "HOW_TO_PLAY10_TEXT5";}}
		public static string HowToPlay10Text6{get{return "HOW_TO_PLAY10_TEXT6";}}
		public static string HowToPlay10Text7{get{return "HOW_TO_PLAY10_TEXT7";}}
		public static string HowToPlay10Text8{get{return "HOW_TO_PLAY10_TEXT8";}}
		public static string HowToPlay10Text9{get{return "HOW_TO_PLAY10_TEXT9";}}
		public static string HowToPlay10Text10{get{return "HOW_TO_PLAY10_TEXT10";}}

		//---------------------------------
		public static string CreditsText{get{return "CREDITS_TEXT";}}
	}
#endregion
