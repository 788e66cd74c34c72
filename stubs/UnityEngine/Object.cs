// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain scene of objects for the game's scripts to run in; not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Only GameObjects are destroyed; null and other objects are ignored.
		public static void Destroy(Object obj, float t = 0f)
		{
			GameObject gameObject = obj as GameObject;
			// A component passed here stays on its object, while the engine removes that
			// component.
			if (gameObject != null) Engine.Destroy(gameObject, t);
		}

		public static Object Instantiate(Object original)
		{
			// A component argument throws InvalidCastException here; the engine would copy its
			// object and return the copied component.
			return ((GameObject)original).Clone(null);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		/// <summary>
		/// Any string can be assigned as a tag here; the engine throws for a tag not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value)
		{
			// OnEnable and OnDisable are not called here, unlike in the engine.
			active = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				if (transform.GetChild(i).gameObject.activeSelf) found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, new object[0]);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, new[] { value });
		}

		void Send(string methodName, object[] args)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour && Engine.Call(component, methodName, args)) received = true;
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}

		// A copy with children and components; the root copy keeps the world pose, children their local one.
		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = parent == null ? transform.position : transform.localPosition;
			copy.transform.localRotation = parent == null ? transform.rotation : transform.localRotation;
			foreach (Component component in components)
				if (!(component is Transform)) copy.components.Add(component.CopyTo(copy));
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awake, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

		internal Component CopyTo(GameObject owner)
		{
			// MemberwiseClone is shallow: references to objects in the copied hierarchy still
			// point to the originals, and arrays and lists are shared, while the engine points
			// such references at the copies.
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awake = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Rotation localRotation = Rotation.identity;

		public Vector3 localPosition { get; set; }

		internal Rotation rotation { get { return parent == null ? localRotation : parent.rotation * localRotation; } }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation.Rotate(localPosition); }
			set { localPosition = parent == null ? value : parent.rotation.Inverse().Rotate(value - parent.position); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.ToEuler(); }
			set { localRotation = Rotation.Euler(value); }
		}

		// Setting the parent keeps the world pose; the child goes last among the new parent's children.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Rotation worldRotation = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = worldPosition;
				localRotation = value == null ? worldRotation : value.rotation.Inverse() * worldRotation;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 up { get { return rotation.Rotate(new Vector3(0, 1, 0)); } }
		public Vector3 forward { get { return rotation.Rotate(new Vector3(0, 0, 1)); } }
		public Vector3 right { get { return rotation.Rotate(new Vector3(1, 0, 0)); } }

		// Turns about the axis through its own position; the angle is in radians.
		public void RotateAround(Vector3 axis, float angle)
		{
			Rotation turned = Rotation.AxisAngle(axis, angle) * rotation;
			localRotation = parent == null ? turned : parent.rotation.Inverse() * turned;
		}
	}
}
