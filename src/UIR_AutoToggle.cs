using UnityEngine;

/// <summary>
/// Toggle that flips a bool on click and shows the ON or OFF sprite.
/// </summary>
public class UIR_AutoToggle : UIR_AutoBase {

	
	public Sprite ON;
	public Sprite OFF;

	[HideInInspector]
	public SpriteRenderer spriteRenderer;
	
	
	
	public bool Draw(ref bool toggle)
	{
		
		// A click flips the value, and the display-only form then shows it on every draw.
		if(PerformHitTest())
		{
			toggle = !toggle;
		}
		
		// That form runs a second hit test in the same frame, and its result may differ from the
		// first.
		return Draw(toggle);
	}
    
	/// <summary>
	/// Display-only form: the caller owns the state and flips it from the returned click.
	/// </summary>
	public bool Draw(bool toggle)
    {
        spriter = GetComponent<SpriteRenderer>();
		if (toggle)
			spriter.sprite = ON;
		else
			spriter.sprite = OFF;

		Calcule();

		renderer.enabled = true;

		return PerformHitTest();
	}
	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		if (!uiobj){		
			uiobj = UIR_Dev.CreateSystem();
		}
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoToggle";
		UIR_AutoToggle tog = ui.AddComponent<UIR_AutoToggle>();
        tog.uir_controller = uiobj.GetComponent<UIR_Controller>();
		tog.spriteRenderer = ui.AddComponent<SpriteRenderer>();

		ui.AddComponent<BoxCollider2D>();

		return ui;
    }
}
