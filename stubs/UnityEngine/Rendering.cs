// Stand-in for the engine's rendering parts: art is a blank placeholder, renderers, cameras and
// animators keep and report what is set; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();

		public void SetTexture (string name, Texture value) { textures [name] = value; }

		public Texture mainTexture {
			get {
				Texture t;
				textures.TryGetValue ("_MainTex", out t);
				return t;
			}
			set { textures ["_MainTex"] = value; }
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		internal bool seen;

		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }

		/// <summary>
		/// Once a frame: a renderer whose position an active camera has on its screen in front of it
		/// is seen; one that comes into sight gets OnBecameVisible, one that leaves it
		/// OnBecameInvisible.
		/// </summary>
		internal static void CheckVisibility ()
		{
			List<Camera> cameras = new List<Camera> ();
			foreach (Camera c in Object.FindObjectsOfType<Camera> ())
				if (c.enabled)
					cameras.Add (c);
			foreach (GameObject go in Engine.SceneObjects ())
				foreach (Component c in go.components.ToArray ()) {
					Renderer r = c as Renderer;
					if (r == null || r.destroyed)
						continue;
					bool now = go.activeInHierarchy && r.enabled && cameras.Exists (cam => {
						Vector3 p = cam.WorldToScreenPoint (r.transform.position);
						return p.z > 0f && p.x >= 0f && p.x <= Screen.width && p.y >= 0f && p.y <= Screen.height;
					});
					if (now != r.seen) {
						r.seen = now;
						Engine.SendToObject (go, now ? "OnBecameVisible" : "OnBecameInvisible", null);
					}
				}
		}
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class LensFlare : Behaviour
	{
		public Color color = Color.white;
		public float brightness = 1f;
	}

	public class Projector : Behaviour { }

	/// <summary>
	/// Keeps whether it plays; nothing is drawn.
	/// </summary>
	public class ParticleSystem : Component
	{
		bool playing;

		public bool isPlaying { get { return playing; } }

		public void Play () { playing = true; }

		public void Stop () { playing = false; }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>
	/// The legacy animation player: keeps the clip last played and each clip's state.
	/// </summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		string playing;

		public AnimationState this [string name] {
			get {
				AnimationState st;
				if (!states.TryGetValue (name, out st))
					states [name] = st = new AnimationState ();
				return st;
			}
		}

		public string playingClip { get { return playing; } }

		public void CrossFade (string animation, float fadeLength = 0.3f) { playing = animation; }
	}

	/// <summary>
	/// Editor drawing: nothing is drawn.
	/// </summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine (Vector3 from, Vector3 to) { }

		public static void DrawSphere (Vector3 center, float radius) { }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>
		/// The first enabled camera tagged "MainCamera".
		/// </summary>
		public static Camera main {
			get {
				foreach (Camera c in Object.FindObjectsOfType<Camera> ())
					if (c.enabled && c.CompareTag ("MainCamera"))
						return c;
				return null;
			}
		}

		/// <summary>
		/// A simple perspective projection onto Screen.width × Screen.height; z is the depth.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 p = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			float f = Screen.height * 0.5f / Mathf.Tan (fieldOfView * 0.5f * Mathf.Deg2Rad);
			float z = Mathf.Abs (p.z) < 1e-6f ? 1e-6f : p.z;
			return new Vector3 (Screen.width * 0.5f + p.x / z * f, Screen.height * 0.5f + p.y / z * f, p.z);
		}
	}

	/// <summary>
	/// Keeps its parameters and the state last played.
	/// </summary>
	public class Animator : Behaviour
	{
		public float speed = 1f;
		Dictionary<string, object> parameters = new Dictionary<string, object> ();
		string state;

		public string playingState { get { return state; } }

		public void SetBool (string name, bool value) { parameters [name] = value; }

		public bool GetBool (string name)
		{
			object v;
			return parameters.TryGetValue (name, out v) && (bool)v;
		}

		public void SetInteger (string name, int value) { parameters [name] = value; }

		public void Play (string stateName) { state = stateName; }

		public void CrossFade (string stateName, float transitionDuration) { state = stateName; }

		public void SetLayerWeight (int layerIndex, float weight) { parameters ["layer" + layerIndex] = weight; }

		public void SetLookAtWeight (float weight) { parameters ["lookAtWeight"] = weight; }

		public void SetLookAtPosition (Vector3 lookAtPosition) { parameters ["lookAtPosition"] = lookAtPosition; }
	}

	public struct Resolution
	{
		public int width, height;
	}

	/// <summary>
	/// The host's screen, 1280×720 until the game sets a resolution.
	/// </summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;

		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }

		public static void SetResolution (int w, int h, bool fullscreen)
		{
			width = w;
			height = h;
		}
	}

	/// <summary>
	/// Combining meshes for drawing: nothing is drawn, so nothing changes.
	/// </summary>
	public static class StaticBatchingUtility
	{
		public static void Combine (GameObject staticBatchRoot) { }
	}
}
