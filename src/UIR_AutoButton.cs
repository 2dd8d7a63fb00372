/*
 * A plain button: Draw shows it and reports a hit only while buttonEnabled is true, and Create
 * builds it with a sprite and a 2D box collider, making the UI system first if none is found.
 */
using UnityEngine;

public class UIR_AutoButton : UIR_AutoBase {

	
	public bool buttonEnabled = true;
	public SpriteRenderer spriteRenderer;

	public bool Draw()
	{
		renderer.enabled = true;

		if (PerformHitTest() && buttonEnabled){
			return true;
		}

		return false;
	}

	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		if (!uiobj){		
			uiobj = UIR_Dev.CreateSystem();
		}
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoButton";
		UIR_AutoButton button = ui.AddComponent<UIR_AutoButton>();
		button.uir_controller = uiobj.GetComponent<UIR_Controller>();
		button.spriteRenderer = ui.AddComponent<SpriteRenderer>();
		
		ui.AddComponent<BoxCollider2D>();

		return ui;
    }
}
