// Stand-in for the Unity engine's values, services and built-in components (not Unity's code):
// only the members that the scripts call, with Unity's names, doing the plain thing. There is no
// renderer, physics engine or sound device: the screen is blank, a ray meets sphere colliders,
// and an AudioSource logs what it plays.
using System.Collections.Generic;
using System.Globalization;
using BigGustave;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (); } }
		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>Holds the Euler angles that it stands for.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; set; }
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest enabled sphere collider, on an active object, that the ray meets.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue, length = ray.direction.magnitude;
			foreach (Component c in Engine.LiveComponents ()) {
				SphereCollider sphere = c as SphereCollider;
				if (sphere == null || !sphere.enabled) {
					continue;
				}
				Vector3 toCenter = sphere.transform.position - ray.origin;
				float along = (toCenter.x * ray.direction.x + toCenter.y * ray.direction.y + toCenter.z * ray.direction.z) / length;
				float aside = toCenter.x * toCenter.x + toCenter.y * toCenter.y + toCenter.z * toCenter.z - along * along;
				if (along >= 0 && aside <= sphere.radius * sphere.radius && along < nearest) {
					nearest = along;
					hitInfo.collider = sphere;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Input
	{
		internal static string key;
		internal static bool mouse;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKeyDown (string name)
		{
			return key == name;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouse;
		}
	}

	public static class Random
	{
		/// <summary>
		/// Unlike Unity, which seeds its generator differently at each start, this stub starts from
		/// seed 0, so every run draws the same numbers until InitState is called.
		/// </summary>
		static System.Random random = new System.Random (0);

		public static void InitState (int seed)
		{
			random = new System.Random (seed);
		}

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			// NextDouble stays below 1, so this never returns max exactly. Unity's float Range can
			// return max.
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			assets.TryGetValue (path, out Object asset);
			return asset;
		}

		public static AsyncOperation UnloadUnusedAssets ()
		{
			return new AsyncOperation ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 320 by 240. Unity reports the real window size.
		/// </summary>
		public static int width { get; } = 320;
		public static int height { get; } = 240;
	}

	public static class Application
	{
		public static string dataPath { get; } = System.IO.Path.Combine (System.IO.Path.GetTempPath (), "game", "Assets");
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue)
		{
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		/// <summary>
		/// This writes nothing. Values live only in the static dictionary, whereas Unity's Save
		/// writes prefs to disk.
		/// </summary>
		public static void Save ()
		{
		}
	}

	public class Camera : Component
	{
		public static Camera main {
			get { return (Camera)Engine.LiveComponents ().Find (c => c is Camera && c.CompareTag ("MainCamera")); }
		}

		/// <summary>From the screen point, at the camera's depth, straight along +z.</summary>
		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray { origin = new Vector3 (position.x, position.y, transform.position.z), direction = new Vector3 (0, 0, 1) };
		}
	}

	public class Canvas : Component
	{
		public Camera worldCamera { get; set; }
	}

	public class CanvasGroup : Component
	{
		public float alpha { get; set; } = 1;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
	}

	public class MeshRenderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class ConstantForce : Component
	{
		public Vector3 force { get; set; }
	}

	/// <summary>Alive for its duration from the first time it is asked.</summary>
	public class ParticleSystem : Component
	{
		float startTime = -1;

		public float duration { get; set; } = 1;

		public bool IsAlive ()
		{
			if (startTime < 0) {
				startTime = Time.time;
			}
			return Time.time - startTime < duration;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>The speaker: it logs what it plays.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip { get; set; }

		public void Play ()
		{
			Debug.Log ("[sound] " + clip.name);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("[sound] " + clip.name);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point { get; set; }
		public Collider otherCollider { get; set; }
	}

	/// <summary>Filled in by the host.</summary>
	public class Collision
	{
		public GameObject gameObject { get; set; }
		public Collider collider { get; set; }
		public Vector3 relativeVelocity { get; set; }
		public ContactPoint[] contacts { get; set; }
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		readonly int width, height;

		/// <summary>
		/// The format and mipChain arguments are ignored. Only the size is kept.
		/// </summary>
		public Texture2D (int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>The stand-in screen is blank, so there is nothing to copy.</summary>
		public void ReadPixels (Rect source, int destX, int destY)
		{
		}

		public void Apply ()
		{
		}

		public byte[] EncodeToPNG ()
		{
			// Only the stored width and height go into the image. Because ReadPixels copies
			// nothing, the PNG's pixels are never set from the screen, unlike Unity, which encodes
			// the pixels that were read.
			return PngBuilder.Create (width, height, false).Save ();
		}
	}
}
