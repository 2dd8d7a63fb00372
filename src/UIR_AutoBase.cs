/*
 * Sizes and places sprite-based UI elements from pixel-style Size and Position values. Calcule
 * walks up the transform chain looking for the nearest UIR_Base ancestor. If one is found, it
 * scales against that ancestor's sprite and size and sets a local position through Place_Relative.
 * If none is found, it scales against the controller's scalePixel and sets a world position. All
 * intermediate values live in static fields shared by every instance, so Calcule_Relative must
 * fill them before Place_Relative reads them, and a parent's Size.calx/caly must be current before
 * its children are calculated.
 */
using UnityEngine;

public class UIR_AutoBase : UIR_Base {

	protected Transform relativator;
	/// <summary>
	/// Shared scratch values for all instances, overwritten by each calculation.
	/// </summary>
	protected static BoxCollider2D boxcollider;
	protected static Vector2 fixedPixelUnit;		// fixed pixel unit /// Pixel camera . [1920x1200 -> 0.41175~] [960x600 -> 0.83333~] [480x300 -> 1.66412~ ]
	protected static Vector2 wrongPixelUnit;
	protected static Vector2 fixedPosition;
	protected static Vector2 selfposition;
	protected static Vector2 selfscale;
	protected static Vector2 relscale;
	protected static SpriteRenderer spriter;
	protected static SpriteRenderer relspriter;

	public override void Calcule( )  { 

		// An element with no parent is neither sized nor placed. One whose ancestors are all
		// non-UIR_Base objects, such as the controller, falls through to absolute placement.
		if (transform.parent == null) return; // 최상단
		relativator = transform.parent;
		while (relativator != null) {
			if (relativator.GetComponent<UIR_Base> () != null) {
				Calcule_Relative (relativator.GetComponent<UIR_Base>());
				return;
			}
			relativator = relativator.parent;
		}
		Calcule_Absolute ();
	}

	/// Layer 맨 위 조부모가 드로우 최상단
	/// 카메라 20, 19, ... 1, 0
	protected void Calcule_Relative ( UIR_Base relative ) {


		spriter = GetComponent<SpriteRenderer>();
		relspriter = relative.GetComponent<SpriteRenderer>();
		// If either sprite is missing, the transform stays as it was.
		if (spriter.sprite == null || relspriter.sprite == null) return;

		/// Size는 Rect Size로 덮어씌움
		if (Size.x == 0) Size.x = spriter.sprite.rect.width;
		if (Size.y == 0) Size.y = spriter.sprite.rect.height;

		boxcollider = GetComponent<BoxCollider2D> ();
		// The collider takes the sprite's unscaled bounds, so the transform's scale makes it match
		// the drawn size.
		if (boxcollider != null) boxcollider.size = new Vector2 (spriter.sprite.bounds.extents.x * 2f, spriter.sprite.bounds.extents.y * 2f);

		/// Image Resolution		[48x48 -> 20] 480x300은 20 / (480/48) = 2 [480x300 -> 1.6641]
		/// Resolution(Pixel unit)	[48x48 ->  2]		   실제 화소(2)  * (1 / (relpixelunit / pixelunit = 2))	[960x600 -> 0.8333]
		/// Local Scale				[48x48 -> 10]		   -> Local Scale (10)
		fixedPixelUnit.x = Size.x * Size.relx / spriter.sprite.rect.width / (relative.Size.x / relspriter.sprite.rect.width);
		fixedPixelUnit.y = Size.y * Size.rely / spriter.sprite.rect.height / (relative.Size.y / relspriter.sprite.rect.height);

		// ScaleToFit scales each axis on its own. The other mode uses one factor on both axes: the
		// y factor on wider-than-tall screens, the x factor otherwise.
		if (scalemode == ScaleMode.ScaleToFit) {
			transform.localScale = new Vector3 (fixedPixelUnit.x, fixedPixelUnit.y, 1);
		} else if (uir_controller.screenCast.x > uir_controller.screenCast.y) {
			transform.localScale = new Vector3 (fixedPixelUnit.y, fixedPixelUnit.y, 1);
		} else {
			transform.localScale = new Vector3 (fixedPixelUnit.x, fixedPixelUnit.x, 1);
		}

		// relscale is the parent's sprite extent divided by its Size-to-rect ratio. Place_Relative
		// uses it to reach the parent's edges, and all three branches compute it the same way.
		if (relative.scalemode == ScaleMode.ScaleToFit) {
			relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
			relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
		} else if (uir_controller.screenCast.x > uir_controller.screenCast.y) {
			relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
			relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
		} else {
			relscale.x = relspriter.sprite.bounds.extents.x / (relative.Size.x / relspriter.sprite.rect.width);
			relscale.y = relspriter.sprite.bounds.extents.y / (relative.Size.y / relspriter.sprite.rect.height);
		}

		// calx/caly accumulate scale down the chain: a child at scale 0.5 under a parent with calx
		// 2 gets 1.
		Size.calx = relative.Size.calx * transform.localScale.x;
		Size.caly = relative.Size.caly * transform.localScale.y;
	
		// Converts the pixel Position into the parent's local space by dividing out the parent's
		// accumulated scale.
		selfposition.x = uir_controller.scalePixel.x * Position.x * 1 / (relative.Size.calx);
		selfposition.y = uir_controller.scalePixel.y * Position.y * 1 / (relative.Size.caly);

		// This element's half-size, used to pull an edge-pivoted element back inside the parent's
		// edge.
		selfscale.x = spriter.sprite.bounds.extents.x * Size.relx * Size.x / spriter.sprite.rect.width;
		selfscale.y = spriter.sprite.bounds.extents.y * Size.rely * Size.y / spriter.sprite.rect.height;

		Place_Relative ();
	}

	/// <summary>
	/// Sets the local position from selfposition, relscale and selfscale by the pivot.
	/// </summary>
	protected void Place_Relative ( ) {

		// Each edge pivot moves to the matching parent edge by relscale, then back inward by
		// selfscale. Center keeps selfposition unchanged.
		switch (pivotmode) {
		case PivotMode.Center : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		case PivotMode.Upper_Left : 
			
			// Example: Position 0, relscale.x 2 and selfscale.x 0.5 give x -1.5, so the child's
			// left edge (-2) lines up with the parent's.
			fixedPosition.x = selfposition.x - relscale.x + selfscale.x;
			fixedPosition.y = selfposition.y - relscale.y - selfscale.y;
			
			break ;
			
		case PivotMode.Upper_Right : 
			
			fixedPosition.x = selfposition.x + relscale.x - selfscale.x;
			fixedPosition.y = selfposition.y - relscale.y - selfscale.y;
			
			break ;
			
		case PivotMode.Upper : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y - relscale.y - selfscale.y;
			
			break ;
			
		case PivotMode.Botton : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y + relscale.y + selfscale.y;
			
			break ;
			
		case PivotMode.Botton_Left : 
			
			fixedPosition.x = selfposition.x - relscale.x + selfscale.x;
			fixedPosition.y = selfposition.y + relscale.y + selfscale.y;
			
			break ;
			
		case PivotMode.Botton_Right : 
			
			fixedPosition.x = selfposition.x + relscale.x - selfscale.x;
			fixedPosition.y = selfposition.y + relscale.y + selfscale.y;
			
			break ;
			
		case PivotMode.Left : 
			
			fixedPosition.x = selfposition.x - relscale.x + selfscale.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		case PivotMode.Right : 
			
			fixedPosition.x = selfposition.x + relscale.x - selfscale.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		}

		// Local z is (layer value - 20) * 0.2, so layer_0 (value 19) sits at -0.2 and layer_20
		// (value 0) at -4.0 relative to the parent. Inside a group, the group's cameraPosition
		// offsets x and y.
		if (parentAutoGroup == null)
			transform.localPosition = new Vector3 (fixedPosition.x, fixedPosition.y, ((int)layer - 19 - 1) * UIR_Base.layerdistance);
		else transform.localPosition = new Vector3 (parentAutoGroup.cameraPosition.x + fixedPosition.x, 
		                                            parentAutoGroup.cameraPosition.y + fixedPosition.y, 
		                                            ((int)layer - 19 - 1) * UIR_Base.layerdistance);

		

	}

	/// <summary>
	/// Top-level placement: scale comes from the controller's scalePixel instead of a parent, and
	/// the result is written to the world position.
	/// </summary>
	protected void Calcule_Absolute ( ) {

		spriter = GetComponent<SpriteRenderer>();

		/// sprite 가 없으면 리턴
		if (spriter.sprite == null) return;

		/// Size를 비워 놨을 시, 스프라이트의 Rect Size로 설정
		if (Size.x == 0) Size.x = spriter.sprite.rect.width;
		if (Size.y == 0) Size.y = spriter.sprite.rect.height;

		/// Collider의 Size는 Scale이 아닌 Size로 정해짐

		boxcollider = GetComponent<BoxCollider2D> ();
		if (boxcollider != null) boxcollider.size = new Vector2 (spriter.sprite.bounds.extents.x * 2f, spriter.sprite.bounds.extents.y * 2f);

		/// 320x240 크기의 sprite 에서, extent는 ( 1.6, 1.2 )
		/// 1.2 는 1920 / 320 에 대한 정보, 즉 Sprite Pixel Unit 에 대한 내 정보가 된다.
		wrongPixelUnit.x = spriter.sprite.bounds.extents.x * 2f / (Size.x * Size.relx);
		wrongPixelUnit.y = spriter.sprite.bounds.extents.y * 2f / (Size.y * Size.rely);

		/// 위 값에 대해 ... 수학 : 
		/// [ 유니티 화소(World)]   * [ Scene Project Setting Pixel Unit 화소 ] = [ 이미지 원본 화소(Original) ]
		/// Extent 최종 화소(World)	* 상수 Pixel Unit 화소 = 원본 화소(Original) * Size.rel 화소
		/// Extent 최종 화소(World) = ( 원본 화소(Original) * Size.rel 화소 ) / 상수 Pixel unit 화소

		/// width = Size.x 는 1920 / 960 이 될 것이다.
		/// 즉, 해상도가 높아지면 200 살찌고, 해상도가 낮아지면 100 살이 빠진다
		fixedPixelUnit.x = uir_controller.scalePixel.x / wrongPixelUnit.x;
		fixedPixelUnit.y = uir_controller.scalePixel.y / wrongPixelUnit.y;

		if (scalemode == ScaleMode.ScaleToFit) {
			transform.localScale = new Vector3 (fixedPixelUnit.x, fixedPixelUnit.y, 1);
		} else if (uir_controller.screenCast.x > uir_controller.screenCast.y) {
			transform.localScale = new Vector3 (fixedPixelUnit.y, fixedPixelUnit.y, 1);
		} else {
			transform.localScale = new Vector3 (fixedPixelUnit.x, fixedPixelUnit.x, 1);
		}
		
		// Position is in default-resolution pixels, measured from the world origin.
		selfposition.x = uir_controller.scalePixel.x * Position.x;
		selfposition.y = uir_controller.scalePixel.y * Position.y;
		
		// Top-level elements start the accumulated scale chain with their own scale.
		Size.calx = transform.localScale.x;
		Size.caly = transform.localScale.y;
		
		// Half the drawn size in world units.
		selfscale.x = spriter.sprite.bounds.extents.x * transform.localScale.x;
		selfscale.y = spriter.sprite.bounds.extents.y * transform.localScale.y;

		switch (pivotmode) {
		case PivotMode.Center : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		case PivotMode.Upper_Left : 

			// Offsets the centre right and down by half the size, so Position marks the top-left
			// corner. The other pivots follow the same sign pattern.
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			
			break ;
			
		case PivotMode.Upper_Right : 
			
			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			
			break ;
			
		case PivotMode.Upper : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y - selfscale.y;
			
			break ;
			
		case PivotMode.Botton : 
			
			fixedPosition.x = selfposition.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			
			break ;
			
		case PivotMode.Botton_Left : 
			
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			
			break ;
			
		case PivotMode.Botton_Right : 

			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y + selfscale.y;
			
			break ;
			
		case PivotMode.Left : 
			
			fixedPosition.x = selfposition.x + selfscale.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		case PivotMode.Right : 
			
			fixedPosition.x = selfposition.x - selfscale.x;
			fixedPosition.y = selfposition.y;
			
			break ;
			
		}

		// World z is the layer value * 0.2: layer_20 lands at 0, layer_0 at 3.8.
		if (parentAutoGroup == null)
			transform.position = new Vector3 (fixedPosition.x, fixedPosition.y, (int)layer * UIR_Base.layerdistance);
		else transform.position = new Vector3 (parentAutoGroup.cameraPosition.x + fixedPosition.x, 
		                                            parentAutoGroup.cameraPosition.y + fixedPosition.y, 
		                                            (int)layer * UIR_Base.layerdistance);
	}
}
