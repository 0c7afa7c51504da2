using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part for the tests: each test gets an empty scene, builds the objects that a
/// script's fields name, wires them as the Inspector would, sends the messages and steps frames.
/// </summary>
public abstract class SceneTest
{
	protected const float Frame = 0.02f;

	protected SceneTest() { Engine.Reset(); }

	/// <summary>A scene object with every part that the scripts reach for on their targets.</summary>
	protected static GameObject Thing(string name, float x = 0, float y = 0, float z = 0)
	{
		var thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		thing.AddComponent<Animation>();
		thing.AddComponent<AudioSource>();
		thing.AddComponent<Rigidbody>();
		thing.AddComponent<Renderer>();
		thing.AddComponent<ParticleSystem>();
		thing.AddComponent<CapsuleCollider>();
		return thing;
	}

	/// <summary>The scene object of that name, made when there is none yet.</summary>
	protected static GameObject Named(string name)
	{
		return Engine.Scene.FirstOrDefault(o => o.name == name) ?? Thing(name);
	}

	/// <summary>The script on a new player, each object field wired to a new scene object named after it.</summary>
	protected static T Script<T>(GameObject owner = null) where T : MonoBehaviour, new()
	{
		var script = (owner ?? Thing("Player")).AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			if (field.GetValue(script) != null) continue;
			var type = field.FieldType;
			object value = type == typeof(GameObject) ? Thing(field.Name)
				: type == typeof(GameObject[]) ? Enumerable.Range(0, 5).Select(i => Thing(field.Name + i)).ToArray()
				: type == typeof(Transform) ? Thing(field.Name).transform
				: type == typeof(Animation) ? Thing(field.Name).animation
				: type == typeof(GUITexture) ? new GameObject(field.Name).AddComponent<GUITexture>()
				: type == typeof(GUIText) ? new GameObject(field.Name).AddComponent<GUIText>()
				: type == typeof(GUIStyle) ? new GUIStyle()
				: null;
			if (value != null) field.SetValue(script, value);
		}
		return script;
	}

	protected static void Run(float seconds) { Engine.Step(Frame, (int)Math.Round(seconds / Frame)); }

	/// <summary>Sends a trigger message about the named object, as the engine does on contact.</summary>
	protected static void Trigger(Component script, string message, string other)
	{
		script.gameObject.SendMessage(message, Named(other).collider);
	}

	protected static void Enter(Component script, string other) { Trigger(script, "OnTriggerEnter", other); }

	protected static void Stay(Component script, string other) { Trigger(script, "OnTriggerStay", other); }

	protected static void Leave(Component script, string other) { Trigger(script, "OnTriggerExit", other); }

	protected static void Hit(Component script, string other, float speed = 0)
	{
		script.gameObject.SendMessage("OnCollisionEnter", new Collision(Named(other), new Vector3(0, -speed, 0)));
	}

	protected static int Count(string name) { return Engine.Scene.Count(o => o.name == name); }

	protected static bool Drawn(string text) { return Engine.Labels.Any(label => label.text == text); }

	protected static void Loaded(params object[] levels) { Assert.Equal(levels, Engine.LoadRequests); }

	/// <summary>Nothing loads until a frame or two before the seconds are up, and the level just after.</summary>
	protected static void LoadsAfter(float seconds, object level)
	{
		Run(seconds - 0.05f);
		Loaded();
		Run(0.1f);
		Loaded(level);
	}

	/// <summary>Leaving the zoom-out zone eases the camera all the way to x -48 within ten seconds.</summary>
	protected static void LeavingTheZoneZoomsOut(Component level, GameObject camera)
	{
		Leave(level, "ZoomoutTrigger");
		Run(10);
		Assert.Equal(-48, camera.transform.position.x, 3);
	}

	protected static void Near(float x, float y, float z, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 3);
		Assert.Equal(y, actual.y, 3);
		Assert.Equal(z, actual.z, 3);
	}
}
