// Stand-in for Unity's object model (UnityEngine.Object, Component, Behaviour, MonoBehaviour,
// GameObject, Transform): plain objects that the stand-in's Engine loop runs; no rendering.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Alive(Object pobject)
		{
			return (object)pobject != null && !pobject.destroyed;
		}

		/// <summary>
		/// A destroyed object equals null, as in Unity.
		/// </summary>
		public static bool operator ==(Object pa, Object pb)
		{
			return Alive(pa) ? (object)pa == (object)pb : !Alive(pb);
		}

		public static bool operator !=(Object pa, Object pb)
		{
			return !(pa == pb);
		}

		public override bool Equals(object pother)
		{
			return this == pother as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroyed at the end of the frame in which pdelay seconds have passed.
		/// </summary>
		public static void Destroy(Object pobject, float pdelay = 0f)
		{
			Engine.pending.Add((pobject, Engine.time + pdelay));
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					if (c is T) found.Add((T)(Object)c);
				}
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public int layer;
		public bool activeSelf = true;

		public GameObject(string pname = "GameObject")
		{
			name = pname;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool pvalue)
		{
			activeSelf = pvalue;
		}

		/// <summary>
		/// Awake runs at once, as in Unity.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			if (c is MonoBehaviour) Engine.Send(c, "Awake", null);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T) return (T)c;
			}
			return null;
		}

		public void SendMessage(string pmethodName, object pvalue = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour) Engine.Send(c, pmethodName, pvalue);
			}
		}
	}

	/// <summary>
	/// Position only follows the parent's position: parents neither rotate nor scale their children.
	/// </summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		/// <summary>
		/// Moves in the object's own space, as Unity's default does.
		/// </summary>
		public void Translate(Vector3 ptranslation)
		{
			position += rotation * ptranslation;
		}
	}
}
