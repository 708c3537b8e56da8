// Plain stand-in for the Unity engine (not rebuilt): the components the scripts call. Cameras are
// orthographic and unrotated, looking along +z; a raycast tests the boxes of active BoxColliders;
// renderers, particles and the animator only keep what is set on them; a sound is a line on
// standard output, the speaker's stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public Matrix4x4 projectionMatrix;

		/// <summary>
		/// The first live camera on an object tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (Behaviour b in Host.behaviours)
					if (b is Camera && b.onEnabled && b.gameObject.tag == "MainCamera") return (Camera)b;
				return null;
			}
		}

		float PixelsPerUnit { get { return Screen.height * rect.height * 0.5f / orthographicSize; } }
		Vector2 Centre { get { return new Vector2((rect.x + rect.width * 0.5f) * Screen.width, (rect.y + rect.height * 0.5f) * Screen.height); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			Vector2 c = Centre;
			float ppu = PixelsPerUnit;
			return new Ray(new Vector3(p.x + (position.x - c.x) / ppu, p.y + (position.y - c.y) / ppu, p.z), new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			Vector2 c = Centre;
			float ppu = PixelsPerUnit;
			return new Vector3(c.x + (position.x - p.x) * ppu, c.y + (position.y - p.y) * ppu, position.z - p.z);
		}
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest box of an active BoxCollider on a layer in layerMask that the ray enters
		/// within maxDistance. Boxes are axis-aligned, scaled but not rotated.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (GameObject go in Host.scene)
			{
				if (go.destroyed || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box == null || box.destroyed) continue;
					Vector3 centre = go.transform.TransformPoint(box.center);
					Vector3 s = go.transform.lossyScale;
					Vector3 half = new Vector3(Math.Abs(box.size.x * s.x), Math.Abs(box.size.y * s.y), Math.Abs(box.size.z * s.z)) * 0.5f;
					float enter, exit;
					if (!Enter(ray, centre - half, centre + half, out enter, out exit) || enter > maxDistance || exit < 0f) continue;
					if (enter < 0f) enter = 0f;
					if (found && enter >= hitInfo.distance) continue;
					found = true;
					hitInfo.collider = box;
					hitInfo.distance = enter;
				}
			}
			return found;
		}

		static bool Enter(Ray ray, Vector3 min, Vector3 max, out float enter, out float exit)
		{
			enter = float.NegativeInfinity;
			exit = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z };
			float[] hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				enter = Math.Max(enter, Math.Min(a, b));
				exit = Math.Min(exit, Math.Max(a, b));
			}
			return enter <= exit;
		}
	}

	public static class LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "SelectMode", "SelectObject" };

		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Material(Shader shader) { this.shader = shader; }

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			mainTextureOffset = source.mainTextureOffset;
			colors = new Dictionary<string, Color>(source.colors);
		}

		public void SetColor(string name, Color value) { colors[name] = value; }
	}

	/// <summary>
	/// Reading material or materials gives this renderer its own copies of the shared materials,
	/// as in Unity.
	/// </summary>
	public class Renderer : Component
	{
		public Material[] sharedMaterials = new Material[0];
		[NonSerialized] Material[] own;

		public Material[] materials
		{
			get
			{
				if (own == null)
				{
					own = new Material[sharedMaterials.Length];
					for (int i = 0; i < own.Length; i++) own[i] = new Material(sharedMaterials[i]);
				}
				return own;
			}
		}

		public Material material { get { return materials.Length > 0 ? materials[0] : null; } }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
		public float startRotation;
		public bool loop = true;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class AnimationEvent
	{
		public string functionName;
		public float time;
	}

	public class AnimationClip : Object
	{
		/// <summary>
		/// Set by the clip's maker: the placeholder clips have no curves to take it from.
		/// </summary>
		public float length;
		public AnimationEvent[] events = new AnimationEvent[0];

		public void AddEvent(AnimationEvent evt)
		{
			Array.Resize(ref events, events.Length + 1);
			events[events.Length - 1] = evt;
		}
	}

	/// <summary>
	/// Plays one clip at a time; each event calls its function on this object by SendMessage when
	/// the clip's time passes it.
	/// </summary>
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public List<AnimationClip> clips = new List<AnimationClip>();
		[NonSerialized] AnimationClip playing;
		[NonSerialized] float time;

		public void AddClip(AnimationClip clip, string newName)
		{
			clip.name = newName;
			clips.Add(clip);
		}

		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string animation)
		{
			playing = clips.Find(c => c.name == animation);
			time = 0f;
			if (playing == null) return false;
			Fire(-1f);
			return true;
		}

		void Start()
		{
			if (playAutomatically && playing == null) Play();
		}

		void Update()
		{
			if (playing == null) return;
			float from = time;
			time += Time.deltaTime;
			Fire(from);
		}

		void Fire(float from)
		{
			AnimationClip current = playing;
			foreach (AnimationEvent e in current.events)
				if (e.time > from && (e.time <= time || time >= current.length)) gameObject.SendMessage(e.functionName);
			if (time >= current.length && playing == current) playing = null;
		}
	}

	/// <summary>
	/// Keeps the parameters and the state last set; there is no model to move.
	/// </summary>
	public class Animator : Behaviour
	{
		[NonSerialized] public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string state;

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public void Play(string stateName) { state = stateName; }
	}
}
