// Stand-in for the game engine's built-in components and immediate-mode GUI (Animator, Rigidbody,
// colliders, NavMeshAgent, Renderer, Material, GUI, Gizmos): plain state with the little motion the
// scripts rely on; no physics engine, animation or drawing.
using System.Collections.Generic;

namespace UnityEngine
{
	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute
	{
		public RequireComponent(System.Type requiredComponent) { }
	}

	// Named parameters only; there is no state machine.
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object value) && (bool)value; }
		public float GetFloat(string name) { return parameters.TryGetValue(name, out object value) ? (float)value : 0f; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out object value) ? (int)value : 0; }
	}

	// After each FixedUpdate its velocity is damped by drag; nothing moves by itself and there is no gravity.
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public float drag { get; set; }
		public float mass { get; set; } = 1;
		public bool freezeRotation { get; set; }

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.VelocityChange ? force : force * Time.fixedDeltaTime / mass;
		}

		internal void Step()
		{
			velocity *= System.Math.Max(0, 1 - drag * Time.fixedDeltaTime);
		}
	}

	public class Collider : Component
	{
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
	}

	public class Collision
	{
		public Collision(GameObject other)
		{
			gameObject = other;
			rigidbody = other.GetComponent<Rigidbody>();
		}

		public GameObject gameObject { get; private set; }
		public Rigidbody rigidbody { get; private set; }
	}

	// Walks straight toward its destination each frame unless stopped; there is no navigation mesh.
	public class NavMeshAgent : Behaviour
	{
		bool stopped;

		public Vector3 destination { get; set; }
		public float speed { get; set; } = 3.5f;
		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

		public void Stop() { stopped = true; }
		public void Resume() { stopped = false; }

		internal void Step()
		{
			if (stopped) return;
			float step = speed * Time.deltaTime;
			transform.position = remainingDistance <= step ? destination : transform.position + (destination - transform.position).normalized * step;
		}
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class Material : Object
	{
	}

	public class GUISkin : Object
	{
	}

	// Draws nothing; a button is down while mouse button 0 is held inside it (GUI y counts from the top).
	public static class GUI
	{
		internal static Rect area;

		public static GUISkin skin { get; set; }

		public static void Box(Rect position, string text) { }
		public static void Label(Rect position, string text) { }

		public static bool Button(Rect position, string text)
		{
			float x = Input.mousePosition.x - area.x - position.x, y = Screen.height - Input.mousePosition.y - area.y - position.y;
			return Input.GetMouseButton(0) && x >= 0 && x < position.width && y >= 0 && y < position.height;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { GUI.area = screenRect; }
		public static void EndArea() { GUI.area = new Rect(); }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }

		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
