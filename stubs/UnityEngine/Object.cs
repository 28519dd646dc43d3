// Stand-in for the Unity engine (the host, which is not rebuilt here): the object model the
// game's scripts call, written from those calls. Engine.cs plays the engine's loop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		// Destroyed at the end of the frame in which t seconds have passed.
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		// A deep copy of a GameObject, its children and components, joining the scene at position.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which throws when the tag is
		/// not defined in its tag list.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		public bool activeSelf { get; internal set; } = true;
		internal bool inScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Scripts added here wake at the next Engine.Step in this stub, unlike Unity, where
			// Awake and OnEnable run before AddComponent returns on an active object.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		// Activation wakes the scripts that never woke, and sends OnEnable to the others.
		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			// Deactivating sends no OnDisable in this stub, unlike Unity, which calls it on the
			// object's enabled scripts.
			activeSelf = value;
			if (value && inScene && activeInHierarchy)
				Enable();
		}

		void Enable()
		{
			foreach (Component c in components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null)
					continue;
				if (!m.awoken)
					Engine.Wake(m);
				else if (m.enabled)
					Engine.Send(m, "OnEnable", null);
			}
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.activeSelf)
					child.gameObject.Enable();
		}

		// Active objects only; "A/B/C" names an object C whose parent is B, whose parent is A.
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject o in Engine.scene)
			{
				if (!o.activeInHierarchy)
					continue;
				Transform t = o.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == parts[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0)
					return o;
			}
			return null;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components)
				if (!(c is Transform))
					copy.components.Add(c.Clone(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 euler;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// Parent rotation and scale are ignored here, unlike Unity, which applies them when
			// mapping a local position to the world.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Kept in 0..360 as the engine reports them.
		public Vector3 eulerAngles
		{
			// One set of angles per object, not combined with the parent's rotation as Unity's
			// world-space eulerAngles is.
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		// Turns in local space; exact for turns about the z axis, the only ones the scripts make.
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = euler + eulers;
		}

		static float Wrap(float a)
		{
			a %= 360f;
			return a < 0 ? a + 360f : a;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invocation { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			foreach (Engine.Invocation i in Engine.invokes)
				if (i.target == this && i.method == methodName)
					i.cancelled = true;
			Engine.invokes.RemoveAll(i => i.cancelled);
		}

		// Runs to the first yield now; the engine resumes it when what it yielded is done.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		internal override Component Clone(GameObject owner)
		{
			MonoBehaviour m = (MonoBehaviour)base.Clone(owner);
			m.awoken = m.started = false;
			return m;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		internal override Component Clone(GameObject owner)
		{
			Renderer r = (Renderer)base.Clone(owner);
			r.material = material.Copy();
			return r;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 v;
			return offsets.TryGetValue(propertyName, out v) ? v : new Vector2(0, 0);
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 v;
			return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1);
		}

		internal Material Copy()
		{
			Material m = (Material)MemberwiseClone();
			m.offsets = new Dictionary<string, Vector2>(offsets);
			m.scales = new Dictionary<string, Vector2>(scales);
			return m;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public enum ForceMode { Acceleration }

	// Moved by the engine's loop while not kinematic.
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		internal Vector3 velocity, acceleration;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			acceleration = acceleration + force;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
}
