/*
 * Each frame, shows the black sprite and enables the optional collider during BLACKOUT or
 * PRE_BLACKOUT lighting, otherwise shows white and disables it; a missing collider is skipped.
 */
using UnityEngine;

public class StaticObject : MonoBehaviour {

	public SpriteRenderer renderer;
	public Sprite white;
	public Sprite black;

	public Collider collisor;

	void Update () {

		if(LevelManager.Instance.lightmode == LevelManager.LightMode.BLACKOUT || LevelManager.Instance.lightmode == LevelManager.LightMode.PRE_BLACKOUT)
		{
			renderer.sprite = black;

			if(collisor)
			{
				collisor.enabled = true;
			}
		}
		else
		{
			renderer.sprite = white;
			
			if(collisor)
			{
				collisor.enabled = false;
			}
		}



	}
}
