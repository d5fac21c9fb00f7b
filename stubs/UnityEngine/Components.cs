// Plain stand-in for the Unity engine, not Unity's code: the built-in components the game uses.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Position and rotation are kept relative to the parent; scale does not reach the children.</summary>
	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = Vector3.one;

		/// <summary>Setting it keeps the world position and rotation, as SetParent does by default.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward
		{
			get => rotation * Vector3.forward;
			set => rotation = Quaternion.LookRotation(value);
		}

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;

		public Vector3 TransformDirection(float x, float y, float z) => rotation * new Vector3(x, y, z);
	}

	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeAll = 126
	}

	/// <summary>No forces or gravity: MovePosition moves the transform at the physics step, on the axes not frozen.</summary>
	public class Rigidbody : Component
	{
		Vector3? target;

		public bool useGravity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public Vector3 position => transform.position;

		public void MovePosition(Vector3 position) => target = position;

		internal void Step()
		{
			if (target is not Vector3 to) return;
			target = null;
			Vector3 at = transform.position;
			if ((constraints & RigidbodyConstraints.FreezePositionX) == 0) at.x = to.x;
			if ((constraints & RigidbodyConstraints.FreezePositionY) == 0) at.y = to.y;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) == 0) at.z = to.z;
			transform.position = at;
		}
	}

	/// <summary>A sphere of this radius round the transform's position; overlaps send OnTriggerEnter.</summary>
	public class Collider : Component
	{
		public float radius { get; set; } = 0.5f;
	}

	public enum WrapMode { Once = 1, Loop = 2, ClampForever = 8 }

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public class AnimationState
	{
		internal bool playing;
		public WrapMode wrapMode { get; set; }
		public int layer { get; set; }
	}

	/// <summary>Keeps which clips play; a clip plays until it is stopped, as the placeholder clips have no length.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		public bool Play(string animation) => Play(animation, PlayMode.StopSameLayer);

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState played = this[animation];
			foreach (AnimationState state in states.Values)
				if (mode == PlayMode.StopAll || state.layer == played.layer) state.playing = false;
			return played.playing = true;
		}

		/// <summary>The fade is not blended: the clip takes over at once.</summary>
		public void CrossFade(string animation, float fadeLength, PlayMode mode) => Play(animation, mode);

		public void Stop(string name) => this[name].playing = false;

		public bool IsPlaying(string name) => states.TryGetValue(name, out AnimationState state) && state.playing;
	}

	/// <summary>Plays no sound: each play is listed for the host, and isPlaying holds until Stop.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float minDistance { get; set; } = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			PlayerLoop.sounds.Add(clip.name);
		}

		public void Stop() => isPlaying = false;

		public void PlayOneShot(AudioClip clip, float volumeScale) => PlayerLoop.sounds.Add(clip.name);
	}

	public class AnimationClip : Object { }

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }
}
