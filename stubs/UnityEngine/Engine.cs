// The stand-in's own frame loop, not a Unity API: it does what the engine does between scenes and frames.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(Object target, float time)> pending = new List<(Object, float)>();
		internal static float time;

		/// <summary>
		/// One frame: Start once for each new enabled component, Update for all of them, then the
		/// destroys that are due.
		/// </summary>
		public static void Tick(float pdeltaTime)
		{
			Time.deltaTime = pdeltaTime;
			time += pdeltaTime;
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
				}
			}
			foreach (MonoBehaviour b in live)
			{
				if (b.started || !Runs(b)) continue;
				b.started = true;
				Send(b, "Start", null);
			}
			foreach (MonoBehaviour b in live)
			{
				if (b.started && Runs(b)) Send(b, "Update", null);
			}
			foreach ((Object target, float time) d in pending.ToArray())
			{
				if (d.time > time) continue;
				pending.Remove(d);
				Kill(d.target);
			}
		}

		/// <summary>
		/// Destroys everything, as loading an empty scene does.
		/// </summary>
		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray())
			{
				Kill(go);
			}
			pending.Clear();
		}

		static bool Runs(MonoBehaviour pbehaviour)
		{
			return pbehaviour.enabled && !pbehaviour.destroyed && pbehaviour.gameObject.activeInHierarchy;
		}

		static void Kill(Object ptarget)
		{
			if (ptarget.destroyed) return;
			GameObject go = ptarget as GameObject;
			if (go != null)
			{
				foreach (Component c in go.components.ToArray()) Kill(c);
				foreach (Transform t in go.transform.children.ToArray()) Kill(t.gameObject);
				objects.Remove(go);
			}
			else
			{
				Component c = (Component)ptarget;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour) Send(c, "OnDestroy", null);
			}
			ptarget.destroyed = true;
		}

		/// <summary>
		/// Calls the message by name, public or private, with pvalue where the method takes it.
		/// </summary>
		internal static void Send(Component ptarget, string pname, object pvalue)
		{
			for (System.Type t = ptarget.GetType(); t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name != pname || count > 1) continue;
					m.Invoke(ptarget, count == 0 ? null : new[] { pvalue });
					return;
				}
			}
		}
	}
}
