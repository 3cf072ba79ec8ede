// Stand-in for the Unity engine's built-in components and the UI (UnityEngine, UnityEngine.UI,
// UnityEngine.EventSystems). Not Unity: these hold the values that the scripts set and read. No physics
// simulation (the host sets velocities and sends trigger messages), no sound output (an AudioSource
// only records what it plays), no rendering.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { integers[name] = value; }
		public int GetInteger(string name) { return integers.TryGetValue(name, out int value) ? value : 0; }
	}

	public class AudioSource : Behaviour
	{
		AudioClip current;

		public float pitch = 1;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		// The last clip that PlayOneShot played.
		public AudioClip lastOneShot;

		// Changing the clip stops the source, as in Unity.
		public AudioClip clip
		{
			get { return current; }
			set { current = value; isPlaying = false; }
		}

		public void Play() { isPlaying = enabled && clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot) { lastOneShot = oneShot; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum RigidbodyConstraints { None, FreezeRotation }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public float maxAngularVelocity = 7;
		public RigidbodyConstraints constraints;

		// Torque about the body's own axes: one fixed step of it, over the mass; none while rotation is frozen.
		public void AddRelativeTorque(float x, float y, float z)
		{
			if (constraints != RigidbodyConstraints.FreezeRotation)
			{
				angularVelocity += new Vector3(x, y, z) / mass * Time.fixedDeltaTime;
			}
		}
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// The collider that the host says is under the pointer.
		public static Collider underPointer;

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) { }

		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit { collider = underPointer };
			return underPointer && underPointer.enabled;
		}
	}

	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(position, Vector3.forward); }
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	// World and screen coordinates are the same here.
	public static class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return worldPoint; }
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Text : Graphic
	{
		public string text;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
