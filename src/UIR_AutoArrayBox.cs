/*
 * Shows one sprite at a time from a list and lets callers step through the list cyclically, or
 * jump to an index or a sprite name. Each change assigns the new sprite to the SpriteRenderer and
 * then reruns Calcule, so size and placement follow the new sprite. Create builds the object under
 * the controller, making the controller first when the scene has none.
 */
using UnityEngine;

public class UIR_AutoArrayBox : UIR_AutoBase {

	public Sprite[] array;
	private int current = 0;

	[HideInInspector]
	public SpriteRenderer spriteRenderer;

	public int Current { get { return current; } }
	public int Length { get { return array.Length; } }

	public void Draw ( ){
		GetComponent<Renderer>().enabled = true;
		return ;
	}
	
	/// <summary>
	/// Wraps past the end by repeated subtraction: with 4 sprites, index 2 plus 5 gives 7, then 3.
	/// </summary>
	public void Add( int adds ) {
		current += adds;
		while (current >= array.Length)
			current -= array.Length;
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Sub( int subs ) {
		current -= subs;
		while (current < 0)
			current += array.Length;
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Set( int setup ) {
		// An out-of-range index leaves current unchanged, but the current sprite is still
		// reapplied and recalculated.
		if (setup >= 0 && setup < array.Length)
			current = setup;
		GetComponent<SpriteRenderer>().sprite = array [current];
		Calcule ();
	}
	public void Set( string setup ) {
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
		go.name = "UIR_AutoArrayBox";
		go.AddComponent<UIR_AutoArrayBox>().uir_controller = pG.GetComponent<UIR_Controller>();
		go.GetComponent<UIR_AutoArrayBox> ().spriteRenderer = go.AddComponent<SpriteRenderer> ();

		return go;

	}

}
