// Stand-in for the engine: scene objects, components, behaviours and coroutines, as the game scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original)
		{
			var source = (GameObject)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		/// <summary>Makes a new scene object from the original, with copies of its components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ((GameObject)original).Clone(position, rotation);
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) { Destroy(obj, 0); }

		public static void Destroy(Object obj, float t) { Engine.Destroy((GameObject)obj, Time.now + t); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		/// <summary>A new object stands in the scene from the start.</summary>
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		internal T Get<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Rigidbody rigidbody { get { return Get<Rigidbody>(); } }
		public Animation animation { get { return Get<Animation>(); } }
		public AudioSource audio { get { return Get<AudioSource>(); } }
		public Collider collider { get { return Get<Collider>(); } }
		public ParticleSystem particleSystem { get { return Get<ParticleSystem>(); } }

		/// <summary>
		/// Calls the named method, public or not, on each of the object's behaviours, with the value
		/// where the method takes one; a method that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var behaviour in components.FindAll(c => c is MonoBehaviour))
				((MonoBehaviour)behaviour).Call(methodName, value);
		}

		internal GameObject Clone(Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(name + "(Clone)") { tag = tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = transform.localScale;
			for (int i = 1; i < components.Count; i++)
				copy.components.Add(components[i].CopyFor(copy));
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }

		public Rigidbody rigidbody { get { return gameObject.Get<Rigidbody>(); } }
		public Animation animation { get { return gameObject.Get<Animation>(); } }
		public Renderer renderer { get { return gameObject.Get<Renderer>(); } }
		public Collider collider { get { return gameObject.Get<Collider>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		/// <summary>The component whose class has this name, or null.</summary>
		public Component GetComponent(string type) { return gameObject.components.Find(c => c.GetType().Name == type); }

		public T GetComponent<T>() where T : Component { return gameObject.Get<T>(); }

		internal virtual Component CopyFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }

		/// <summary>Scene objects have no parents here, so the local position is the position.</summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 eulerAngles { get { return rotation.ToEuler(); } set { rotation = Quaternion.Euler(value); } }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		/// <summary>Turns the object by angle degrees about the axis through point.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			var offset = Quaternion.Rotate(turn, new Vector3(position.x - point.x, position.y - point.y, position.z - point.z));
			position = new Vector3(point.x + offset.x, point.y + offset.y, point.z + offset.z);
			rotation = Quaternion.Multiply(turn, rotation);
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var coroutine = new Coroutine(this, routine);
			Engine.routines.Add(coroutine);
			coroutine.Advance();
			return coroutine;
		}

		public static void print(object message) { Debug.Log(message); }

		internal override Component CopyFor(GameObject owner)
		{
			var copy = (MonoBehaviour)base.CopyFor(owner);
			copy.awoken = copy.started = false;
			return copy;
		}

		internal void Call(string methodName, object value = null)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (var method in GetType().GetMethods(flags))
			{
				int count = method.GetParameters().Length;
				if (method.Name != methodName || count > 1) continue;
				var result = method.Invoke(this, count == 0 ? null : new[] { value });
				if (result is IEnumerator routine) StartCoroutine(routine);
				return;
			}
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator body;
		internal double resumeAt;
		internal int resumeFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; this.body = body; }

		/// <summary>Runs to the next yield; a wait resumes on scaled time, anything else next frame.</summary>
		internal void Advance()
		{
			if (!body.MoveNext()) { Engine.routines.Remove(this); return; }
			resumeFrame = Engine.frame + 1;
			resumeAt = body.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
