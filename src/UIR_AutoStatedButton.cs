/*
 * A button that swaps among four sprites: Disabled when buttonEnabled is false, otherwise Actived
 * on a hit, Hover while held, else Normal; Draw then lays itself out and returns the click.
 */
using UnityEngine;

public class UIR_AutoStatedButton : UIR_AutoBase {

    
	
	
    /// <summary>
    /// Shared by all instances and reset at the start of each Draw, so it only carries the current
    /// call's result.
    /// </summary>
    static bool isClicked;
	
	public bool buttonEnabled = true;
	
	
	public Sprite Normal;
	public Sprite Hover;
	public Sprite Actived;
	public Sprite Disabled;
	
	[HideInInspector]
	public SpriteRenderer spriteRenderer;

	
	public bool Draw()
    {
        isClicked = false;
		if (buttonEnabled)
		{
            isClicked = PerformHitTest();
            if (isClicked)
				spriteRenderer.sprite = Actived;
			else if (IsHolding())
				spriteRenderer.sprite = Hover;
			else
				spriteRenderer.sprite = Normal;
		}
		else
		{
			spriteRenderer.sprite = Disabled;
		}
		
		Calcule();
	
		renderer.enabled = true;
		return isClicked;
	}
	
	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		
		if (!uiobj){	
			uiobj = UIR_Dev.CreateSystem();
		}
		
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoButton";
		UIR_AutoStatedButton button = ui.AddComponent<UIR_AutoStatedButton>();
        button.uir_controller = uiobj.GetComponent<UIR_Controller>();
		button.spriteRenderer = ui.AddComponent<SpriteRenderer>();
		ui.AddComponent<BoxCollider2D>();
		
		return ui;
    }
}
