// Stand-in for the Unity engine (the host, which is not rebuilt here): the engine's loop. Not an
// engine API: the host program builds the scene, then calls Step, Trigger and Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
			public bool cancelled;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resume;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static double now;

		// Empties the scene, time and input, and seeds the random numbers afresh.
		public static void Reset()
		{
			scene.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			now = 0;
			Time.time = Time.deltaTime = 0;
			Input.touches = new Touch[0];
			Input.keysHeld.Clear();
			Input.buttonsHeld.Clear();
			Input.mousePosition = new Vector3(0, 0, 0);
			Screen.width = 960;
			Screen.height = 640;
			Random.seed = 0;
		}

		// Takes an object and its children out of the scene: no lifecycle, Find does not see them,
		// and Instantiate makes copies that join the scene.
		public static GameObject Prefab(GameObject go)
		{
			go.inScene = false;
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		// One frame: wakes and starts new scripts, moves bodies, updates, then runs due invokes,
		// coroutines and destroys.
		public static void Step(float dt)
		{
			now += dt;
			Time.time = (float)now;
			Time.deltaTime = dt;
			foreach (MonoBehaviour m in Scripts())
				if (!m.awoken)
					Wake(m);
			foreach (MonoBehaviour m in Scripts())
				if (m.enabled && !m.started)
				{
					m.started = true;
					Send(m, "Start", null);
				}
			foreach (GameObject o in scene.ToArray())
			{
				Rigidbody body = o.rigidbody;
				if (body == null || body.isKinematic || !o.activeInHierarchy)
					continue;
				if (body.useGravity)
					body.acceleration = body.acceleration + new Vector3(0, -9.81f, 0);
				body.velocity = body.velocity + body.acceleration * dt;
				body.acceleration = new Vector3(0, 0, 0);
				o.transform.position = o.transform.position + body.velocity * dt;
			}
			foreach (MonoBehaviour m in Scripts())
				if (m.enabled && m.started && m.gameObject.activeInHierarchy && !m.destroyed)
					Send(m, "Update", null);
			foreach (Invocation i in invokes.ToArray())
				if (!i.cancelled && i.due <= Time.time)
				{
					i.due += i.rate;
					if (i.target.destroyed)
						invokes.Remove(i);
					else
						Send(i.target, i.method, null);
				}
			foreach (Routine r in routines.ToArray())
				if (r.resume <= Time.time)
				{
					routines.Remove(r);
					if (r.owner.gameObject.activeInHierarchy && !r.owner.destroyed)
						Resume(r);
				}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					GameObject g = (GameObject)d.Key;
					g.transform.parent = null;
					Kill(g);
				}
		}

		// Sends OnTriggerEnter or OnTriggerExit, with the other's collider, to the scripts of both
		// objects; only when both are active and both colliders on. Says whether it was sent.
		public static bool Trigger(GameObject a, GameObject b, bool enter)
		{
			Collider ca = a.collider, cb = b.collider;
			if (!a.activeInHierarchy || !b.activeInHierarchy || ca == null || cb == null || !ca.enabled || !cb.enabled)
				return false;
			string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
			Component[] ofA = a.components.ToArray(), ofB = b.components.ToArray();
			foreach (Component c in ofA)
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, message, cb);
			foreach (Component c in ofB)
				if (c is MonoBehaviour)
					Send((MonoBehaviour)c, message, ca);
			return true;
		}

		internal static void Wake(MonoBehaviour m)
		{
			m.awoken = true;
			Send(m, "Awake", null);
			if (m.enabled)
				Send(m, "OnEnable", null);
		}

		// Calls a script's method by name, private ones too, where the script has it.
		internal static void Send(MonoBehaviour m, string method, object argument)
		{
			MethodInfo info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				return;
			try
			{
				info.Invoke(m, info.GetParameters().Length == 0 ? null : new object[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Fault(m, method, e.InnerException);
			}
		}

		// As the engine does, a script's exception is logged and the frame goes on.
		static void Fault(MonoBehaviour m, string method, Exception e)
		{
			Debug.Log("error in " + m.GetType().Name + "." + method + ": " + e.Message);
		}

		internal static void Resume(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Fault(r.owner, "coroutine", e);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resume = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in scene)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is MonoBehaviour)
							list.Add((MonoBehaviour)c);
			return list;
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			scene.Remove(g);
			foreach (Component c in g.components)
				c.destroyed = true;
			foreach (Transform child in g.transform.children)
				Kill(child.gameObject);
		}
	}
}
