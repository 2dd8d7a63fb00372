/*
 * A slider whose Draw turns a triggered pointer into a 0..1 value by projecting it onto the bar's
 * right or up axis, then places and draws the thumb box for that value and returns whether it was
 * triggered.
 */
using UnityEngine;
using System;

public class UIR_AutoSlider : UIR_AutoBase {


	public UIR_ThumbValue thumb_value;
	public UIR_AutoBox thumb;

	static float projectscale;
	static float projection;
	static float dot;

	public SpriteRenderer spriteRenderer;


	static bool isTriggering;

	static Vector2 position;
	static Vector3 rposition;


	public bool Draw(ref float value, bool isVertical = false)
	{
		isTriggering = PerformTriggeringTest(out position);

		if (isVertical){
			// Bar length in world units: twice the sprite's extent times the object's lossy scale.
			projectscale = 2 * spriteRenderer.sprite.bounds.extents.y * transform.lossyScale.y;
		} else {
			projectscale = 2 * spriteRenderer.sprite.bounds.extents.x * transform.lossyScale.x;
		}

		if (isTriggering){
			if (isVertical){
				// The pointer relative to where thumb_value.min sits on the bar; a negative dot
				// means the pointer is before that point and gives 0.
				rposition = new Vector3(position.x, position.y, transform.position.z) - (transform.position - transform.up * projectscale * (0.5f - thumb_value.min));
				projection = Vector3.Project(rposition, transform.up).magnitude;
				dot = Vector3.Dot(rposition.normalized, transform.up);

			} else {
				rposition = new Vector3(position.x, position.y, transform.position.z) - (transform.position - transform.right * projectscale * (0.5f - thumb_value.min));
				projection = Vector3.Project(rposition, transform.right).magnitude;
				dot = Vector3.Dot(rposition.normalized, transform.right);
			}

			if ( dot>= 0){
                // Example: bar 4 units, min 0, max 1, pointer 3 units past min gives 3/(4*1) =
                // 0.75; beyond max it caps at 1.
                value = projection / (projectscale * thumb_value.delta);
                if (value > 1)
                    value = 1;
			} else {
				value = 0;
			}
		} 

		if (isVertical){
			// Thumb Position is in reference pixels from the bar centre: value 0.75 on that 4-unit
			// bar with scalePixel 0.01 gives (-0.5+0.75)*4/0.01 = 100.
			thumb.Position.y = (-0.5f+(thumb_value.min + thumb_value.delta * value)) * projectscale / uir_controller.scalePixel.y;
		} else {
			thumb.Position.x = (-0.5f+(thumb_value.min + thumb_value.delta * value)) * projectscale / uir_controller.scalePixel.x;
		}
		
		thumb.Calcule();
		thumb.Draw();
		
		renderer.enabled = true;

		return isTriggering;
	}



	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		if (!uiobj){
			uiobj = UIR_Dev.CreateSystem();
		}
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoSlider";
		UIR_AutoSlider slider = ui.AddComponent<UIR_AutoSlider>();
		slider.uir_controller = uiobj.GetComponent<UIR_Controller>();
		slider.spriteRenderer = ui.AddComponent<SpriteRenderer>();
		
		ui.AddComponent<BoxCollider2D>();

		slider.thumb = UIR_Dev.UIC_AutoBox().GetComponent<UIR_AutoBox>();
		slider.thumb.transform.parent = ui.transform;


		return ui;
    }
}

[Serializable]
public class UIR_ThumbValue {

	public float min;
	public float max = 1f;

	public float delta{
		get{
			return max - min;
		}
	}
}
