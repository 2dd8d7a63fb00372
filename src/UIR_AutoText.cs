/*
 * A TextMesh label placed in the UI's reference-pixel space. Calcule looks for the nearest
 * UIR_Base ancestor: under one it sets local position from Position and relativepivot against the
 * parent's sprite and carries the accumulated scale; with a parent but no such ancestor it sets
 * world position; with no parent it does nothing. Both paths scale character size by the UI
 * camera's aspect and turn pivotmode into a text anchor.
 */
using UnityEngine;

public class UIR_AutoText : UIR_Base {

	public float characterSize = 0.02f;
	public int fontSize = 40;
	
	public PivotMode relativepivot;
	
	
	
	/// <summary>
	/// Last text written to the TextMesh, compared first so unchanged text is not rewritten.
	/// </summary>
	protected string text;
	
	
	/// <summary>
	/// Placement scratch is static and shared by every label, valid only within one Calcule call.
	/// </summary>
	protected static Transform relativator;
	private static TextMesh textmesh;
	private static SpriteRenderer relspriter;
	
	private static Vector2 selfposition;
	private static Vector2 relscale;
	private static Vector2 fixedPosition;
	
	
	public Color color{
		get{
			return GetComponent<TextMesh>().color;
		}
		set{
			GetComponent<TextMesh>().color = value;
		}
	}

	
	public void Draw()
	{
		renderer.enabled = true;
	}
	
	
	public virtual void Draw(string text)
	{
		// Static string.Equals accepts nulls; when both are null nothing is written.
		if (!string.Equals(text, this.text))
		{
			GetComponent<TextMesh>().text = text;
			this.text = text;
		}
		renderer.enabled = true;
	}


	public void SetText(string text){
		if (!string.Equals(text, this.text))
		{
			GetComponent<TextMesh>().text = text;
			this.text = text;
		}
	}

	/// <summary>
	/// Reads the TextMesh itself, not the cached text.
	/// </summary>
	public string GetText(){
		return GetComponent<TextMesh>().text;
	}

	
	
	public override void Calcule()
	{		
		if (transform.parent != null)
		{
			relativator = transform.parent;
			while(relativator != null)
			{
				if (relativator.GetComponent<UIR_Base>() != null)
				{
					Calcule_Relative(relativator.GetComponent<UIR_Base>());
					return;
				}
				relativator = relativator.parent;
			}
			Calcule_Absolute();
		}
	}
	
	
	
	
	
	
	
	
	protected void Calcule_Relative(UIR_Base relative)
	{
		textmesh = GetComponent<TextMesh>();
		if (!textmesh)
			return;

		// relscale is the parent's half size scaled by its sprite, e.g. extent 1 on a
		// 100-pixel-wide sprite with Size.x 200 gives 1/(200/100) = 0.5; with no SpriteRenderer it
		// is 0, so every pivot falls on Position.
		relspriter = relative.GetComponent<SpriteRenderer>();
		if (relspriter != null){
			if (relative.scalemode == ScaleMode.ScaleToFit){
				relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
				relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
			} else {
				if (uir_controller.screenCast.x > uir_controller.screenCast.y){
					relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
					relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
				} else {
					relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
					relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
				}
			}
		}
		else
		{
			relscale.x = 0;
			relscale.y = 0;
		}
	

		// calx and caly multiply the parent's values by this label's y local scale on both axes;
		// Position is divided by the parent's values so it stays in reference pixels.
		Size.calx = relative.Size.calx * transform.localScale.y;
		Size.caly = relative.Size.caly * transform.localScale.y;
		
		selfposition.x = uir_controller.scalePixel.x * Position.x * (1/relative.Size.calx);
		selfposition.y = uir_controller.scalePixel.y * Position.y * (1/relative.Size.caly);


		// relativepivot picks the point of the parent the offset starts from, e.g. Upper_Left with
		// relscale (0.5,0.25) and selfposition (0.1,0) gives (-0.4,-0.25).
		switch (relativepivot)
		{
		case PivotMode.Center:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y;
			break;
			
		case PivotMode.Upper_Left:
			fixedPosition.x = selfposition.x - relscale.x;
			fixedPosition.y = selfposition.y - relscale.y;
			break;
			
		case PivotMode.Upper_Right:
			fixedPosition.x = selfposition.x + relscale.x;
			fixedPosition.y = selfposition.y - relscale.y;
			break;
			
		case PivotMode.Upper:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y - relscale.y;
			break;
			
		case PivotMode.Botton:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y + relscale.y;
			break;
			
		case PivotMode.Botton_Left:
			fixedPosition.x = selfposition.x - relscale.x;
			fixedPosition.y = selfposition.y + relscale.y;
			break;
			
		case PivotMode.Botton_Right:
			fixedPosition.x = selfposition.x + relscale.x;
			fixedPosition.y = selfposition.y + relscale.y;
			break;
			
		case PivotMode.Left:
			fixedPosition.x = selfposition.x - relscale.x;
			fixedPosition.y = selfposition.y;
			break;
			
		case PivotMode.Right:
			fixedPosition.x = selfposition.x + relscale.x;
			fixedPosition.y = selfposition.y;
			break;
		}

		// Local depth is shifted down by 20 layers; absolute placement uses the raw layer.
		transform.localPosition = new Vector3(fixedPosition.x, fixedPosition.y, ((int)layer-19-1)*layerdistance);

		// Character size follows the UI camera's aspect, e.g. 0.02 at aspect 1.5 gives 0.03.
		textmesh.characterSize = characterSize * uir_controller.UICamera.aspect;
		textmesh.fontSize = fontSize;
		
		PivotSwitch();
	}
	
	
	
	
	
	
	
	

	protected void Calcule_Absolute()
	{
		textmesh = GetComponent<TextMesh>();
		if (!textmesh)
			return;

		// Absolute placement ignores relativepivot; only the anchor set by PivotSwitch aligns the
		// text at this point.
		fixedPosition.x = uir_controller.scalePixel.x*Position.x;
		fixedPosition.y = uir_controller.scalePixel.y*Position.y;
		
		transform.position = new Vector3(fixedPosition.x, fixedPosition.y, ((int)layer)*layerdistance);

		textmesh.characterSize = characterSize * uir_controller.UICamera.aspect;
		textmesh.fontSize = fontSize;

		PivotSwitch();
	}
	
	
	
	/// <summary>
	/// The anchor decides which side of the text sits at its position; the Botton values map to the
	/// lower anchors.
	/// </summary>
	private void PivotSwitch()
	{		
		switch (pivotmode)
		{
		case PivotMode.Center:
			textmesh.anchor = TextAnchor.MiddleCenter;
			break;
			
		case PivotMode.Upper_Left:
			textmesh.anchor = TextAnchor.UpperLeft;
			break;
			
		case PivotMode.Upper_Right:
			textmesh.anchor = TextAnchor.UpperRight;
			break;
			
		case PivotMode.Upper:
			textmesh.anchor = TextAnchor.UpperCenter;
			break;
			
		case PivotMode.Botton:
			textmesh.anchor = TextAnchor.LowerCenter;
			break;
			
		case PivotMode.Botton_Left:
			textmesh.anchor = TextAnchor.LowerLeft;
			break;
			
		case PivotMode.Botton_Right:
			textmesh.anchor = TextAnchor.LowerRight;
			break;
			
		case PivotMode.Left:
			textmesh.anchor = TextAnchor.MiddleLeft;
			break;
			
		case PivotMode.Right:
			textmesh.anchor = TextAnchor.MiddleRight;
			break;
			
		}
	}
	
	
	
	
	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		if (!uiobj){		
			uiobj = UIR_Dev.CreateSystem();
		}
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoText";
		UIR_AutoText label = ui.AddComponent<UIR_AutoText>();
		label.uir_controller = uiobj.GetComponent<UIR_Controller>();
		
		TextMesh textmesh = ui.AddComponent<TextMesh>();
		textmesh.text = "label";
		textmesh.characterSize = 0.04f;
		
        ui.GetComponent<MeshRenderer>().material = ui.GetComponent<TextMesh>().font.material;
		
		return ui;
	}
}
