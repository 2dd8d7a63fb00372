/*
 * A plain single-sprite UI element: Create builds it under the controller, making the controller
 * first if none exists, and Draw only turns its renderer on.
 */
using UnityEngine;

public class UIR_AutoBox : UIR_AutoBase {

	public SpriteRenderer spriteRenderer;

	public void Draw ( ) {
		GetComponent<Renderer>().enabled = true;
	}

	public static GameObject Create ( ) {

		GameObject pG = GameObject.Find ("UIR_Controller");

		if (pG == null) {
			pG = UIR_Dev.CreateSystem ();
		}

		GameObject go = UIR_Dev.UIObject ();

		go.name = "UIR_AutoBox";
		go.AddComponent<UIR_AutoBox> ().uir_controller = pG.GetComponent<UIR_Controller> ();
		go.GetComponent<UIR_AutoBox> ().spriteRenderer = go.AddComponent<SpriteRenderer> ();

		return go;

	}

}
