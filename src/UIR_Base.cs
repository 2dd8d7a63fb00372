/*
 * Shared state for every UI element: placement settings, owning controller and group, and a
 * virtual Calcule that element types override to size and place themselves. The parameterless
 * tests pass a shared static position as the out argument and return only the bool.
 */
using UnityEngine;

public partial class UIR_Base : MonoBehaviour {

	/// <summary>
	/// Declared from layer_20 downward, so values run from 0 for layer_20 to 19 for layer_0.
	/// Placement turns these values into z.
	/// </summary>
	public enum Layer { 
		layer_20, layer_19, layer_18, layer_17, layer_16, layer_15, layer_14, layer_13, layer_12, 
		layer_10, layer_9, layer_8, layer_7, layer_6, layer_5, layer_4, layer_3, layer_2, layer_1, 
		layer_0 };

	public static float layerdistance = 0.2f;

	public UIR_AutoGroup parentAutoGroup;
	public UIR_Controller uir_controller;
	public enum ScaleMode { ScaleToFit, Quadratic };
	public ScaleMode scalemode = ScaleMode.ScaleToFit;
	public enum PivotMode { Center, Upper, Upper_Left, Upper_Right, Left, Right, Botton, Botton_Right, Botton_Left };
	public PivotMode pivotmode = PivotMode.Center;

	public Layer layer = Layer.layer_0;
	public Vector2 Position;
	public UIR_ElementSize Size = new UIR_ElementSize (0, 0);

	public virtual void Calcule ( )  { ; }

	private static Vector3 screenToWorld;
	private static Vector2 position;
	public bool PerformHitTest ( ) { 
		return PerformHitTest (out position); 
	}
	public bool PerformTriggeringTest ( ) { 
		return PerformTriggeringTest (out position); 
	}
	public bool IsHolding ( ) { 
		return IsHolding (out position); 
	}
}
