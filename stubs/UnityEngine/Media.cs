// Stand-in for the engine: animation, audio, particles and materials keep their state; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode { StopAll }

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed { get; set; } = 1;
	}

	public class Animation : Behaviour
	{
		/// <summary>The name under which Play() with no clip name plays the default clip.</summary>
		const string DefaultClip = "";

		HashSet<string> playing = new HashSet<string>();
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out var state)) states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool isPlaying { get { return playing.Count > 0; } }

		public bool IsPlaying(string name) { return playing.Contains(name); }

		public void Play() { Play(DefaultClip); }

		/// <summary>Plays the clip alone.</summary>
		public void Play(string animation)
		{
			playing.Clear();
			playing.Add(animation);
		}

		/// <summary>
		/// CrossFade ignores fadeLength and mode and switches at once in this stub, unlike Unity,
		/// which fades the clip in over fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation); }

		public void Stop() { playing.Clear(); }

		public void Stop(string name) { playing.Remove(name); }

		internal override Component CopyFor(GameObject owner)
		{
			var copy = (Animation)base.CopyFor(owner);
			copy.playing = new HashSet<string>(playing);
			copy.states = new Dictionary<string, AnimationState>();
			foreach (var pair in states) copy.states[pair.Key] = new AnimationState { speed = pair.Value.speed };
			return copy;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float time { get; set; }
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }

		/// <summary>Plays the clip from a new scene object at the position.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// The new object stays in the scene here, unlike Unity, which destroys the one-shot
			// object once the clip has played.
			var oneShot = new GameObject("One shot audio");
			oneShot.transform.position = position;
			var source = oneShot.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission { get; set; }
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material { get { return shared ?? (shared = new Material()); } }

		internal override Component CopyFor(GameObject owner)
		{
			var copy = (Renderer)base.CopyFor(owner);
			copy.shared = null;
			return copy;
		}
	}

	/// <summary>Keeps a colour and, per texture name, an offset and a scale.</summary>
	public class Material
	{
		const string MainTexture = "_MainTex";
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public Color color { get; set; } = Color.white;

		public Vector2 mainTextureOffset { get { return GetTextureOffset(MainTexture); } set { SetTextureOffset(MainTexture, value); } }

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }

		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }

		public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out var v) ? v : new Vector2(0, 0); }

		public Vector2 GetTextureScale(string propertyName) { return scales.TryGetValue(propertyName, out var v) ? v : new Vector2(1, 1); }
	}
}
