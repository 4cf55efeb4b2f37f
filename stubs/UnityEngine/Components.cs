// Stand-in for the Unity engine: the built-in components that src/ uses.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color(.5f, .5f, .5f, .5f);

		// Position as a viewport point, origin bottom left, plus the pixel inset.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour { }
	public class Animator : Behaviour { }

	public class AudioSource : Behaviour
	{
		public bool playOnAwake, loop;
		public AudioClip clip;
		public float panLevel, volume = 1;
		public bool isPlaying { get; private set; }
		public int oneShots;

		void Awake() { if (playOnAwake) Play(); }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots++; }
	}

	// A box of the given size about the object's position, on the world axes.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	// Orthographic: a screen point maps to a ray along the camera's forward axis.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = 2 * orthographicSize / Screen.height;
			Transform t = transform;
			return new Ray(t.position + t.right * ((p.x - Screen.width / 2f) * k) + t.up * ((p.y - Screen.height / 2f) * k), t.forward);
		}
	}

	public static class Physics
	{
		// The nearest box collider of an active object that the ray meets.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Engine.Active<Collider>())
			{
				Vector3 low = c.transform.position - c.size * .5f, high = c.transform.position + c.size * .5f;
				float near = 0, far = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					float o = ray.origin[i], d = ray.direction[i];
					if (d == 0) { if (o < low[i] || o > high[i]) far = -1; continue; }
					float a = (low[i] - o) / d, b = (high[i] - o) / d;
					near = System.Math.Max(near, System.Math.Min(a, b));
					far = System.Math.Min(far, System.Math.Max(a, b));
				}
				if (near <= far && near < best) { best = near; hit.collider = c; }
			}
			return hit.collider != null;
		}
	}
}
