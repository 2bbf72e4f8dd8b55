// Stand-in for Unity 4's scene components (UnityEngine.dll): Camera, colliders, audio, renderers,
// particles, legacy animation and assets. They keep state only: nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 24f;

		public float aspect { get { return Screen.width / (float)Screen.height; } set { } }
		public float pixelHeight { get { return Screen.height; } }

		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.SceneObjects())
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (Camera c in go.GetComponents<Camera>())
							if (c.enabled) return c;
				return null;
			}
		}

		/// <summary>Orthographic: a ray along +z from the world point under that pixel.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			float x = p.x + (position.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect;
			float y = p.y + (position.y / Screen.height - 0.5f) * 2f * orthographicSize;
			return new Ray(new Vector3(x, y, p.z), new Vector3(0, 0, 1));
		}
	}

	public class Collider : Component
	{
		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	/// <summary>A box around the transform position, sized in world units by size times the object's own scale.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public Vector3 center;

		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 c = transform.position + center;
			Vector3 s = transform.localScale;
			bool hit = Math.Abs(ray.origin.x - c.x) <= Math.Abs(size.x * s.x) / 2f && Math.Abs(ray.origin.y - c.y) <= Math.Abs(size.y * s.y) / 2f;
			if (hit) hitInfo.point = new Vector3(ray.origin.x, ray.origin.y, c.z);
			return hit;
		}
	}

	public class AudioClip : Object
	{
		/// <summary>Seconds; blank clips get a length from whoever makes them.</summary>
		public float length = 1f;
	}

	/// <summary>Plays nothing: a clip counts as playing until its length has passed, or until Stop when it loops.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		bool playing;
		float startedAt;

		public bool isPlaying
		{
			get { return playing && clip != null && (loop || Host.RealTime - startedAt < clip.length); }
		}

		public void Play()
		{
			playing = true;
			startedAt = Host.RealTime;
		}

		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Color GetColor(string propertyName)
		{
			Color c;
			return colors.TryGetValue(propertyName, out c) ? c : Color.white;
		}

		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public class Renderer : Component
	{
		Material shared;
		public Material material { get { return shared ?? (shared = new Material()); } set { shared = value; } }
	}

	public class LineRenderer : Renderer
	{
		public void SetColors(Color start, Color end) { }
		public void SetWidth(float start, float end) { }
		public void SetVertexCount(int count) { }
		public void SetPosition(int index, Vector3 position) { }
	}

	/// <summary>Playing until Stop, or for startLifetime when it does not loop.</summary>
	public class ParticleSystem : Component
	{
		public bool loop = true;
		public Color startColor = Color.white;
		public float startLifetime = 1f;
		public float startSize = 1f;
		public float time;
		bool playing;
		float startedAt;

		public bool isPlaying { get { return playing && (loop || Time.time - startedAt < startLifetime); } }
		public bool isStopped { get { return !isPlaying; } }

		public void Play()
		{
			playing = true;
			startedAt = Time.time;
		}

		public void Stop() { playing = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	/// <summary>Legacy animation: a clip plays for half a second at speed 1.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		bool playing;
		float startedAt;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool isPlaying { get { return playing && Time.time - startedAt < 0.5f; } }

		public bool Play()
		{
			playing = true;
			startedAt = Time.time;
			return true;
		}

		public void Stop() { playing = false; }
	}

	public class Texture : Object { }

	public enum TextureFormat { RGB24 = 3 }

	/// <summary>No pixels are read: the screenshot is a blank picture.</summary>
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { }
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		public byte[] EncodeToPNG() { return new byte[0]; }
	}

	public class TextAsset : Object
	{
		readonly byte[] data;
		public TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
	}
}
