/*
 * Works like the array box: a cyclic sprite list whose changes reassign the sprite and rerun
 * Calcule. In addition, Draw reports the hit test result, and Create adds a BoxCollider2D that
 * Calcule resizes to the sprite's full bounds.
 */
using UnityEngine;

public class UIR_AutoArrayButton : UIR_AutoBase {

	public Sprite[] array;
	private int current = 0;

	[HideInInspector]
	public SpriteRenderer spriteRenderer;

	public int Current { get { return current; } }
	public int Length { get { return array.Length; } }
	
	// Returns true if pressed; draws self.
	public bool Draw ( ){
		GetComponent<Renderer>().enabled = true;
		return PerformHitTest();
	}

	public void Add( int adds ) {
		current += adds;
		while (current >= array.Length)
			current -= array.Length;
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Sub( int subs ) {
		// Wraps below zero by repeated addition: with 4 sprites, index 1 minus 3 gives -2, then 2.
		current -= subs;
		while (current < 0)
			current += array.Length;
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Set( int setup ) {
		// An out-of-range index is logged, and the previous index is kept and redrawn.
		if (setup >= 0 && setup < array.Length)
			current = setup;
		else Debug.Log(gameObject.name + " Set [" + setup + "] is out of range.");
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Set( string setup ) {
		// Compares against the sprite asset names exactly. When no name matches, nothing changes
		// and Calcule is not called.
		for (int index = 0; index < array.Length; index++) {
			if (string.Equals(array[index].name, setup)) {
				current = index;
				GetComponent<SpriteRenderer>().sprite = array [current];
				Calcule ();
				break ;
			}
		}
	}

	public static GameObject Create ( ) {

		GameObject pG = GameObject.Find ("UIR_Controller");
		
		if(pG == null) {
			pG = UIR_Dev.CreateSystem();
		}
		
		GameObject go = UIR_Dev.UIObject ();
		go.name = "UIR_AutoArrayButton";
		go.AddComponent<UIR_AutoArrayButton>().uir_controller = pG.GetComponent<UIR_Controller>();
		go.GetComponent<UIR_AutoArrayButton> ().spriteRenderer = go.AddComponent<SpriteRenderer> ();
		go.AddComponent<BoxCollider2D>();

		return go;
	}

}
