using UnityEngine;

/// <summary>
/// Single instance that holds the level's light mode, read by the camera and the static objects.
/// </summary>
public class LevelManager : MonoBehaviour {

	public enum LightMode { NORMAL, PRE_BLACKOUT, BLACKOUT };

	public LightMode lightmode = LightMode.NORMAL;

	private static LevelManager instance = null;

	public static LevelManager Instance{
		get{
			return instance;
		}
	}

	void Awake(){
		instance = this;
	}
}
