using UnityEngine;

/// <summary>
/// Size of a UI element in pixels, with relative scale factors.
/// </summary>
[System.Serializable]
public class UIR_ElementSize {
	/// <summary>
	/// Zero means the sprite's pixel size is taken on the next Calcule. That value is then written
	/// back and kept.
	/// </summary>
	public float x;
	public float y;

	/// <summary>
	/// Accumulated scale, written by Calcule and read by child elements.
	/// </summary>
	[HideInInspector]
	public float calx;
	[HideInInspector]
	public float caly;

	public float relx = 1f, rely = 1f;
	
	public UIR_ElementSize (float x, float y, float relx = 1, float rely = 1) { 
		this.x = x; 
		this.y = y;
		this.relx = relx;
		this.rely = rely;
	}
	
	/// <summary>
	/// Interpolate between two element sizes.
	/// </summary>
	
	static public UIR_ElementSize Lerp (UIR_ElementSize from, UIR_ElementSize to, float interpolation)
	{
		float x = Mathf.Lerp(from.x, to.x, interpolation);
		float y = Mathf.Lerp(from.y, to.y, interpolation);
		float relx_ = Mathf.Lerp(from.relx, to.relx, interpolation);
		float rely_ = Mathf.Lerp(from.rely, to.rely, interpolation);
		// The result's calx and caly start at zero; only the four serialized values carry over.
		return new UIR_ElementSize(x, y, relx_, rely_);
	}
	
	/// <summary>
	/// Addition operator makes it possible to add two element sizes by just using the + operator.
	/// </summary>
	
	static public UIR_ElementSize operator + (UIR_ElementSize a, UIR_ElementSize b)
	{
		// relx and rely are added as well, so two default sizes sum to a rel of 2.
		return new UIR_ElementSize(a.x + b.x, a.y + b.y, a.relx + b.relx, a.rely + b.rely);
	}
	
	/// <summary>
	/// Subtraction operator makes it possible to subtract element sizes by just using the - operator.
	/// </summary>
	
	static public UIR_ElementSize operator - (UIR_ElementSize a, UIR_ElementSize b)
	{
		return new UIR_ElementSize(a.x - b.x, a.y - b.y, a.relx - b.relx, a.rely - b.rely);
	}
}
