// Stand-in for the Unity engine: the built-in components and assets that the scripts use. Nothing is
// rendered or heard: sounds and animations are printed, lights, cameras and materials hold values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public class AnimationClip : Object { }

	public class Material : Object {
		Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();
		public Material() { }
		public Material(Material source) { name = source.name; matrices = new Dictionary<string, Matrix4x4>(source.matrices); }
		public void SetMatrix(string propertyName, Matrix4x4 matrix) { matrices[propertyName] = matrix; }
		public Matrix4x4 GetMatrix(string propertyName) { return matrices[propertyName]; }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public class Light : Behaviour {
		public float intensity;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop, playOnAwake;
		/// <summary>
		/// In this stub isPlaying stays true until Stop; in Unity it turns false when a non-looping
		/// clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
			Engine.Print("[sound] " + gameObject.name + ": " + clip);
		}

		public void Stop() { isPlaying = false; }
	}

	public class AnimationState {
		public float speed = 1, time;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] { get { AnimationState s; states.TryGetValue(name, out s); return s; } }

		public void AddClip(AnimationClip clip, string newName) {
			// This stub ignores the clip argument and keeps only a state under newName; Unity
			// stores the clip itself.
			states[newName] = new AnimationState();
		}

		public bool Play() { return clip != null && Start(clip.name); }
		public bool Play(string animation) { return states.ContainsKey(animation) && Start(animation); }

		// A clip is printed when it starts, not again while it plays.
		bool Start(string animation) {
			if (playing != animation) Engine.Print("[animation] " + gameObject.name + ": " + animation);
			playing = animation;
			return true;
		}

		internal override void Copied() { states = new Dictionary<string, AnimationState>(states); }
	}

	// A box centred on its object.
	public class Collider : Component {
		/// <summary>
		/// Unity's Collider is abstract and has no size; here Collider itself is added as a box,
		/// where Unity needs a BoxCollider.
		/// </summary>
		public Vector3 size = Vector3.one;
		public bool isTrigger;
		public Bounds bounds { get { return new Bounds(transform.position, size); } }
	}

	// Moves its object straight toward the destination (there is no nav mesh).
	public class NavMeshAgent : Behaviour {
		public float speed = 3.5f;
		internal Vector3? destination;

		public bool SetDestination(Vector3 target) {
			destination = target;
			return true;
		}

		internal void Move() {
			if (destination == null) return;
			Vector3 way = destination.Value - transform.position;
			float step = speed * Time.deltaTime;
			transform.position = way.magnitude <= step ? destination.Value : transform.position + way.normalized * step;
		}
	}

	public class Camera : Behaviour {
		const float FieldOfView = 60, Near = 0.3f, Far = 1000;

		public static Camera main {
			get {
				return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		static float TanHalf { get { return (float)Math.Tan(FieldOfView * Math.PI / 360); } }
		static float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position) {
			float nx = (2 * position.x / Screen.width - 1) * TanHalf * Aspect;
			float ny = (2 * position.y / Screen.height - 1) * TanHalf;
			return new Ray(transform.position, transform.rotation * new Vector3(nx, ny, 1));
		}

		// Inward planes: left, right, bottom, top, near, far.
		internal Plane[] FrustumPlanes() {
			Quaternion q = transform.rotation;
			Vector3 p = transform.position, f = q * Vector3.forward, r = q * new Vector3(1, 0, 0), u = q * new Vector3(0, 1, 0);
			float tv = TanHalf, th = tv * Aspect;
			return new Plane[] {
				new Plane(r + f * th, p), new Plane(-r + f * th, p), new Plane(u + f * tv, p), new Plane(-u + f * tv, p),
				new Plane(f, p + f * Near), new Plane(-f, p + f * Far) };
		}
	}

	public static class GeometryUtility {
		public static Plane[] CalculateFrustumPlanes(Camera camera) { return camera.FrustumPlanes(); }

		// Outside when the box's corner farthest along a plane's normal is behind that plane.
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds) {
			foreach (Plane pl in planes) {
				Vector3 n = pl.normal, c = bounds.center, e = bounds.extents;
				Vector3 corner = new Vector3(c.x + (n.x >= 0 ? e.x : -e.x), c.y + (n.y >= 0 ? e.y : -e.y), c.z + (n.z >= 0 ? e.z : -e.z));
				if (Vector3.Dot(n, corner) + pl.distance < 0) return false;
			}
			return true;
		}
	}

	public static class Physics {
		// The nearest active collider that the ray enters within maxDistance; one it starts inside is skipped.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (Collider c in Engine.Live<Collider>()) {
				float t = Enter(ray, c.bounds);
				if (t > 0 && t <= best) {
					best = t;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}

		static float Enter(Ray ray, Bounds b) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}
}
