// Stand-in for the Unity engine: materials, textures, renderers, the camera and ray casts.
// A part is a unit cube: its renderer's bounds and its collider are that cube in the world.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	// Nothing is drawn here, so a texture's pixels are not kept.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}

		public void SetPixel(int x, int y, Color color)
		{
		}

		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		Material[] mMaterials = new Material[1];

		public Material material
		{
			get { return mMaterials[0]; }
			set { mMaterials[0] = value; }
		}

		// A copy, as in Unity: a change counts once the array is assigned back.
		public Material[] materials
		{
			get { return (Material[])mMaterials.Clone(); }
			set { mMaterials = (Material[])value.Clone(); }
		}

		public Bounds bounds
		{
			get {
				Vector3 size = Vector3.zero;
				foreach (Vector3 axis in new[] { Vector3.right, Vector3.up, Vector3.forward }) {
					Vector3 edge = transform.rotation * Vector3.Scale(transform.lossyScale, axis);
					size = size + new Vector3(Math.Abs(edge.x), Math.Abs(edge.y), Math.Abs(edge.z));
				}
				return new Bounds(transform.position, size);
			}
		}
	}

	public class Collider : Component
	{
		// Where the ray enters the unit cube, in units along it; -1 where it misses or, as in
		// Unity, where it starts inside.
		internal float Hit(Ray ray)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin);
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
			double near = 0, far = double.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z };
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(ds[i]) < 1e-9) {
					if (Math.Abs(os[i]) > 0.5) {
						return -1;
					}
					continue;
				}
				double t1 = (-0.5 - os[i]) / ds[i], t2 = (0.5 - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near > 0 && near <= far ? (float)near : -1;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject go in Player.AllObjects().Where(g => g.activeInHierarchy)) {
				Collider c = go.GetComponent<Collider>();
				float d = c == null ? -1 : c.Hit(ray);
				if (d >= 0 && d <= nearest) {
					nearest = d;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hit, maxDistance);
		}
	}

	// A perspective camera with a vertical field of 60 degrees; screen points from the bottom left.
	public class Camera : Component
	{
		const double FieldOfView = 60;

		public static Camera main
		{
			get { return Player.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float Focal { get { return (float)(Screen.height / 2.0 / Math.Tan(FieldOfView * Math.PI / 360)); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3(Screen.width / 2f + l.x / l.z * Focal, Screen.height / 2f + l.y / l.z * Focal, l.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 d = new Vector3((p.x - Screen.width / 2f) / Focal, (p.y - Screen.height / 2f) / Focal, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}
}
