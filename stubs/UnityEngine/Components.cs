// Stand-in for Unity 4's UnityEngine: the components, assets and GUI the scripts use. Their state is kept as set;
// nothing moves by itself, sounds and drawings are not made, and collisions come from the start.
using System;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position {
			// Unlike Unity, whose position also applies each parent's scale, this stub uses only
			// the parents' positions and rotations, so localScale never changes it.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles {
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void Translate(float x, float y, float z)
		{
			localPosition = localPosition + localRotation * new Vector3(x, y, z);
		}

		internal bool IsChildOf(Transform t)
		{
			return this == t || parent != null && parent.IsChildOf(t);
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezePositionY = 4 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;
		public float mass = 1;
		public float sleepVelocity = 0.14f;
		public float sleepAngularVelocity = 0.14f;
		public bool freezeRotation;

		// A force acts for one fixed step of 0.02 s.
		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * (0.02f / mass);
		}

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			// The position is ignored here; in Unity, a force applied away from the centre of mass
			// also adds spin.
			AddForce(force);
		}

		public bool IsSleeping()
		{
			// This stub decides from linear speed at the moment of the call, unlike Unity, where
			// the physics engine sets the sleep state over time.
			return velocity.magnitude < sleepVelocity;
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class LineRenderer : Renderer
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1)
		{
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animation : Behaviour
	{
		// The clip that plays, null while none does.
		public string playing;

		public void Play()
		{
			playing = "default";
		}

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main {
			get {
				GameObject o = PlayerLoop.objects.Find(c => c.tag == "MainCamera" && c.activeInHierarchy);
				return o == null ? null : o.camera;
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Texture2D : Object
	{
	}

	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static int depth;

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}
	}

	// On this stand-in a Java class is the class of that name here, called by reflection.
	public class AndroidJavaObject
	{
		object instance;

		public AndroidJavaObject(string className)
		{
			instance = Activator.CreateInstance(Type.GetType(className, true));
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
		}
	}
}
