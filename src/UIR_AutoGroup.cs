/*
 * Shows a window of an off-screen render texture on a child quad. Create makes the texture at the
 * controller's default screen size, puts it on a prefab quad and registers the group with the
 * controller. Draw runs Calcule, which moves the group camera, claims the children and then sizes
 * and places the group against its nearest UIR_Base ancestor or in world space, ending in
 * SetSourceRect and SetUV.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIR_AutoGroup : UIR_AutoBase {
	
	public GameObject quad;
	
	public RenderTexture renderTarget;
	public Rect sourceRect;
	
	public List<UIR_Base> children = new List<UIR_Base>();
	
	/// <summary>
	/// The group camera is moved here, and a group nested in this one adds this point to its own
	/// absolute position.
	/// </summary>
	public Vector3 cameraPosition = new Vector3(10, 10, -10);
	public Vector3 cameraOffset = Vector3.zero;
	
	
	
	public override void Calcule()
	{	
		// The camera is found by this group's index in autoGroups, so the two lists must stay in
		// the same order; cameraOffset is in reference pixels, e.g. (2,0) with scalePixel.x 0.01
		// moves it 0.02 units.
		uir_controller.autoGroupCameras[uir_controller.autoGroups.IndexOf(this)].transform.position 
			= cameraPosition + new Vector3(cameraOffset.x* uir_controller.scalePixel.x, cameraOffset.y* uir_controller.scalePixel.y, 0);

		foreach(UIR_Base basechild in children){
            if(basechild != null)
            {
				if(basechild.parentAutoGroup == null || basechild.parentAutoGroup != this)
                {
					basechild.parentAutoGroup = this;
				}
			}
		}

		// With no parent transform the group is not placed at all; otherwise the first ancestor
		// carrying a UIR_Base gives relative placement, and absolute is used only when none is
		// found.
		if (transform.parent != null){
			relativator = transform.parent;
			while(relativator != null){
				if (relativator.GetComponent<UIR_Base>() != null){
					Calculate_Relative(relativator.GetComponent<UIR_Base>());
					return;
				}
				relativator = relativator.parent;
			}
			Calculate_Absolute();
		}
	}
	
	
    public void Calculate_Absolute()
	{
		spriter = this.GetComponent<SpriteRenderer>();
		if (Size.x == 0)
			Size.x = 1;
		if (Size.y == 0)
			Size.y = 1;

		boxcollider = GetComponent<BoxCollider2D>();
		if (boxcollider != null){
			boxcollider.size = new Vector2(spriter.sprite.bounds.extents.x*2, spriter.sprite.bounds.extents.y*2);
		}

		
		// Current quad size in whole reference pixels; the quad is rescaled only when it differs
		// from Size, e.g. bounds 2.0 over scalePixel 0.01 gives 200.
		int x = (int)(quad.renderer.bounds.size.x / uir_controller.scalePixel.x);
		int y = (int)(quad.renderer.bounds.size.y / uir_controller.scalePixel.y);

		if (x != (int)Size.x){
			quad.transform.localScale = new Vector3(uir_controller.scalePixel.x* (Size.x * Size.relx), quad.transform.localScale.y, 1);
		}

		if (y != (int)Size.y){
			quad.transform.localScale = new Vector3(quad.transform.localScale.x, uir_controller.scalePixel.y* (Size.y * Size.rely), 1);
		}
		
		// Position is in reference pixels; selfscale is the quad's world half size, used to shift
		// the centre so the chosen pivot lands on Position.
		selfposition.x = uir_controller.scalePixel.x * Position.x;
		selfposition.y = uir_controller.scalePixel.y * Position.y;
		selfscale.x = quad.renderer.bounds.extents.x;
		selfscale.y = quad.renderer.bounds.extents.y;

		// Example: Upper_Left with Position (100,50), scalePixel 0.01 and half size (1,0.5) puts
		// the centre at (2,0), so the top-left corner sits at (1,0.5).
		switch(pivotmode){
		case PivotMode.Center:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y;
			break;

		case PivotMode.Upper_Left:
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			break;

		case PivotMode.Upper_Right:
			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			break;

		case PivotMode.Upper:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			break;

		case PivotMode.Botton:
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			break;

		case PivotMode.Botton_Left:
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			break;

		case PivotMode.Botton_Right:
			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			break;

		case PivotMode.Left:
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y;
			break;

		case PivotMode.Right:
			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y;
			break;

		}
		
		// Depth is the layer index times layerdistance; a nested group is shifted by its parent
		// group's cameraPosition.
		if (parentAutoGroup == null){	
			transform.position = new Vector3(fixedPosition.x, fixedPosition.y,((int)layer)*layerdistance);
		} else {			
			transform.position = new Vector3(parentAutoGroup.cameraPosition.x + fixedPosition.x, parentAutoGroup.cameraPosition.y + fixedPosition.y , ((int)layer)*layerdistance);
		}

		SetSourceRect();
	}

	/// <summary>
	/// Centres the quad on the group and shows the part of the render target that Size covers.
	/// </summary>
	private void SetSourceRect()
	{
		this.quad.transform.localPosition = Vector3.zero;


		// The shown fraction is Size over texture size, e.g. 400 of 800 pixels gives 0.5, and a
		// larger Size shows all of it from 0; otherwise x and y are kept, so a Scroll offset
		// survives.
		if (Size.x * Size.relx > renderTarget.width){
			sourceRect.width = 1;
			sourceRect.x = 0;
		} else {
			sourceRect.width = Size.x*Size.relx / renderTarget.width;
		}

		if (Size.y * Size.rely > renderTarget.height){
			sourceRect.height = 1;
			sourceRect.y = 0;
		} else {
			sourceRect.height = Size.y*Size.rely / renderTarget.height;
		}

		
		SetUV();
	}



	/// <summary>
	/// Under another element: the group keeps unit local scale, so the quad is divided by the
	/// parent's accumulated scale to cover Size reference pixels, and the pivot places it against
	/// the parent's sprite as in UIR_AutoBase.
	/// </summary>
	public void Calculate_Relative(UIR_Base relative)
	{
		relspriter = relative.GetComponent<SpriteRenderer>();
		if (relspriter.sprite == null) return;

		if (Size.x == 0)
			Size.x = 1;
		if (Size.y == 0)
			Size.y = 1;

		transform.localScale = Vector3.one;
		// Dividing by the parent's accumulated scale cancels the parent's scaling, so the quad
		// still spans Size reference pixels.
		quad.transform.localScale = new Vector3(uir_controller.scalePixel.x* (Size.x * Size.relx) / relative.Size.calx, uir_controller.scalePixel.y* (Size.y * Size.rely) / relative.Size.caly, 1);

		relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
		relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
		selfposition.x = uir_controller.scalePixel.x * Position.x / relative.Size.calx;
		selfposition.y = uir_controller.scalePixel.y * Position.y / relative.Size.caly;
		// The quad's half size in the parent's local units.
		selfscale.x = quad.transform.localScale.x * 0.5f;
		selfscale.y = quad.transform.localScale.y * 0.5f;

		Place_Relative();
		SetSourceRect();
	}

    /// <summary>
    /// Sets the window's corner in 0..1 texture space and pulls it back so it ends at 1, e.g. width
    /// 0.5 with x 0.8 becomes x 0.5; the UVs change only at the next SetUV.
    /// </summary>
    public void Scroll(float x, float y)
    {
        sourceRect.x = x;
        sourceRect.y = y;

        if (sourceRect.x + sourceRect.width > 1){
            sourceRect.x = 1 - sourceRect.width;
        }
        if (sourceRect.y + sourceRect.height > 1){
            sourceRect.y = 1 - sourceRect.height;
        }
    }

	/// <summary>
	/// Writes into this quad's own mesh, so other quads from the same prefab keep their UVs. The
	/// index order assumes the quad's vertex layout.
	/// </summary>
	public void SetUV(){
		Vector2[] uvs = quad.GetComponent<MeshFilter>().mesh.uv;			
		
		uvs[0] = new Vector2(sourceRect.x, sourceRect.y);
		uvs[1] = new Vector2(sourceRect.x + sourceRect.width, sourceRect.y);
		uvs[2] = new Vector2(sourceRect.x, sourceRect.y + sourceRect.height);
		uvs[3] = new Vector2(sourceRect.x + sourceRect.width, sourceRect.y + sourceRect.height);
		
		quad.GetComponent<MeshFilter>().mesh.uv = uvs;	
	}
	
	
	public void Draw()
    {
		Calcule();
		this.quad.renderer.enabled = true;
	}


	
	
	public static GameObject Create()
	{
		GameObject uiobj = GameObject.Find("UIR_Controller");
		if (!uiobj){	
			uiobj = UIR_Dev.CreateSystem();
		}
		GameObject ui = UIR_Dev.UIObject();
		ui.name = "UIR_AutoGroup";
		UIR_AutoGroup uigroup = ui.AddComponent<UIR_AutoGroup>();
		uigroup.uir_controller = uiobj.GetComponent<UIR_Controller>();

		// The texture matches the controller's default screen size with a 24-bit depth buffer, so
		// SetSourceRect can divide Size by its pixel width and height.
		uigroup.renderTarget = new RenderTexture((int)uiobj.GetComponent<UIR_Controller>().screenDefault.x, (int)uiobj.GetComponent<UIR_Controller>().screenDefault.y, 24);
		uigroup.sourceRect = new Rect(0,0,1,1);
		uigroup.quad = GameObject.Instantiate(Resources.Load("Quad") as GameObject) as GameObject;
		uigroup.quad.transform.parent = ui.transform;
		uigroup.quad.renderer.material.mainTexture = uigroup.renderTarget;

        uiobj.GetComponent<UIR_Controller>().RegisterGroupCamera(uigroup);

		
		return ui;
    }
}
