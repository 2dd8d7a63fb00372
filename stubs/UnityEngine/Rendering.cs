// Stand-in for the Unity engine, which is not on these machines: cameras, sprites, meshes,
// renderers, text meshes, gizmos and the project's Quad prefab, written from what the project's
// scripts, the example and the tests call. Nothing is drawn: renderers hold their state, and the
// gizmos are written as lines to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum RenderingPath { UsePlayerSettings, VertexLit };

	public enum CameraClearFlags { Skybox, SolidColor, Depth };

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight };

	public class Camera : Behaviour {

		public bool orthographic;
		public float orthographicSize = 5;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public float depth;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000;
		public bool useOcclusionCulling = true;
		public RenderTexture targetTexture;
		public Color backgroundColor;
		public RenderingPath renderingPath;

		/// <summary>
		/// The enabled cameras on active objects.
		/// </summary>
		public static Camera[] allCameras {
			get {
				List<Camera> cameras = new List<Camera> ();
				foreach (GameObject go in GameObject.all) {
					Camera cam = go.GetComponent<Camera> ();
					if (cam != null && cam.enabled && go.activeInHierarchy) cameras.Add (cam);
				}
				return cameras.ToArray ();
			}
		}

		public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
		public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }
		public float aspect { get { return (float)pixelWidth / pixelHeight; } }

		/// <summary>
		/// As an orthographic camera looking along z: the screen's centre is the camera's position,
		/// its height 2 * orthographicSize, and z is the distance in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint ( Vector3 position ) {
			Vector3 origin = transform.position;
			return new Vector3 (origin.x + (position.x / pixelWidth * 2 - 1) * orthographicSize * aspect,
			                    origin.y + (position.y / pixelHeight * 2 - 1) * orthographicSize,
			                    origin.z + position.z);
		}
	}

	public class Texture : Object {

		public int width;
		public int height;
	}

	public class Texture2D : Texture {

		public Texture2D ( int width, int height ) {
			this.width = width;
			this.height = height;
		}
	}

	public class RenderTexture : Texture {

		public RenderTexture ( int width, int height, int depth ) {
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object {

		public Texture mainTexture;
	}

	public class Sprite : Object {

		public Rect rect;
		public Bounds bounds;

		/// <summary>
		/// A sprite over rect of the texture; pivot is a fraction of the rect, and the bounds are in
		/// world units at pixelsPerUnit.
		/// </summary>
		public static Sprite Create ( Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit ) {
			Sprite sprite = new Sprite ();
			sprite.rect = rect;
			Vector3 size = new Vector3 (rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0);
			sprite.bounds = new Bounds (new Vector3 ((0.5f - pivot.x) * size.x, (0.5f - pivot.y) * size.y, 0), size);
			return sprite;
		}
	}

	public class Mesh : Object {

		public Vector3[] vertices = new Vector3[0];
		private Vector2[] uvs = new Vector2[0];

		/// <summary>
		/// A copy each way, as the engine gives.
		/// </summary>
		public Vector2[] uv {
			get { return (Vector2[])uvs.Clone (); }
			set { uvs = (Vector2[])value.Clone (); }
		}

		public Bounds bounds {
			get {
				if (vertices.Length == 0) return new Bounds ();
				Vector3 min = vertices[0], max = vertices[0];
				foreach (Vector3 v in vertices) {
					min = new Vector3 (Math.Min (min.x, v.x), Math.Min (min.y, v.y), Math.Min (min.z, v.z));
					max = new Vector3 (Math.Max (max.x, v.x), Math.Max (max.y, v.y), Math.Max (max.z, v.z));
				}
				return new Bounds ((min + max) * 0.5f, max - min);
			}
		}
	}

	public class MeshFilter : Component {

		public Mesh sharedMesh;
		private bool instanced;

		/// <summary>
		/// Reading it gives this filter its own copy of a mesh it shares, as the engine does.
		/// </summary>
		public Mesh mesh {
			get {
				if (!instanced && sharedMesh != null) {
					sharedMesh = new Mesh { name = sharedMesh.name, vertices = (Vector3[])sharedMesh.vertices.Clone (), uv = sharedMesh.uv };
				}
				instanced = true;
				return sharedMesh;
			}
		}
	}

	public class Renderer : Component {

		public bool enabled = true;
		private Material ownMaterial;
		private bool instanced;

		/// <summary>
		/// Reading it gives this renderer its own copy of a material it shares, as the engine does.
		/// </summary>
		public Material material {
			get {
				if (!instanced && ownMaterial != null) {
					ownMaterial = new Material { name = ownMaterial.name, mainTexture = ownMaterial.mainTexture };
				}
				instanced = true;
				return ownMaterial;
			}
			set {
				ownMaterial = value;
				instanced = false;
			}
		}

		/// <summary>
		/// The world box of what it draws, through the transform's position and scale.
		/// </summary>
		public Bounds bounds {
			get {
				Bounds local = LocalBounds ();
				Vector3 scale = transform.lossyScale;
				return new Bounds (transform.position + Vector3.Scale (local.center, scale), Vector3.Scale (local.size, scale));
			}
		}

		internal virtual Bounds LocalBounds ( ) {
			return new Bounds ();
		}
	}

	public class SpriteRenderer : Renderer {

		public Sprite sprite;

		internal override Bounds LocalBounds ( ) {
			return sprite == null ? new Bounds () : sprite.bounds;
		}
	}

	public class MeshRenderer : Renderer {

		internal override Bounds LocalBounds ( ) {
			MeshFilter filter = GetComponent<MeshFilter> ();
			return filter == null || filter.sharedMesh == null ? new Bounds () : filter.sharedMesh.bounds;
		}
	}

	public class Font : Object {

		public Material material = new Material ();
	}

	/// <summary>
	/// Adding one adds its MeshRenderer too, and gives it the built-in font.
	/// </summary>
	public class TextMesh : Component {

		private static Font builtin = new Font { name = "Arial" };

		public string text = "";
		public Color color = new Color (1, 1, 1, 1);
		public float characterSize = 1;
		public int fontSize;
		public TextAnchor anchor = TextAnchor.UpperLeft;
		public Font font;

		internal override void Added ( ) {
			font = builtin;
			if (GetComponent<MeshRenderer> () == null) gameObject.AddComponent<MeshRenderer> ();
		}
	}

	/// <summary>
	/// Stands in for the editor's scene view: each shape is one line on standard output.
	/// </summary>
	public static class Gizmos {

		public static Color color;

		public static void DrawWireCube ( Vector3 center, Vector3 size ) {
			Console.WriteLine ("Gizmo wire cube " + color + " at " + center + " size " + size);
		}

		public static void DrawWireSphere ( Vector3 center, float radius ) {
			Console.WriteLine ("Gizmo wire sphere " + color + " at " + center + " radius " + radius.ToString (System.Globalization.CultureInfo.InvariantCulture));
		}

		public static void DrawLine ( Vector3 from, Vector3 to ) {
			Console.WriteLine ("Gizmo line " + color + " from " + from + " to " + to);
		}
	}

	/// <summary>
	/// Stands in for loading the project's Quad prefab, an engine asset that is not written here:
	/// a one-unit quad mesh with its renderer. Other paths find nothing.
	/// </summary>
	public static class Resources {

		internal static GameObject quad;

		public static Object Load ( string path ) {
			if (path != "Quad") return null;
			if (quad == null) {
				quad = new GameObject ("Quad");
				// A prefab is an asset, not part of the scene.
				GameObject.all.Remove (quad);
				Mesh mesh = new Mesh ();
				mesh.vertices = new Vector3[] { new Vector3 (-0.5f, -0.5f, 0), new Vector3 (0.5f, -0.5f, 0), new Vector3 (-0.5f, 0.5f, 0), new Vector3 (0.5f, 0.5f, 0) };
				mesh.uv = new Vector2[] { new Vector2 (0, 0), new Vector2 (1, 0), new Vector2 (0, 1), new Vector2 (1, 1) };
				quad.AddComponent<MeshFilter> ().sharedMesh = mesh;
				quad.AddComponent<MeshRenderer> ().material = new Material ();
			}
			return quad;
		}
	}
}
