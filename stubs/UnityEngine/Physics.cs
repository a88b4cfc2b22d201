// A plain stand-in for the game engine's API (Unity 4), written for this project so the scripts
// can run without the engine: camera, rays, colliders and rigidbodies. No physics runs: the host
// sets velocities and wheel rpm and sends contacts (SendMessage "OnCollisionEnter" with a
// Collision, "OnTriggerEnter" with a Collider).
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The Camera of the active object tagged "MainCamera".</summary>
		public static Camera main
		{
			get { GameObject o = GameObject.FindWithTag("MainCamera"); return o == null ? null : o.GetComponent<Camera>(); }
		}

		/// <summary>
		/// A straight ray along +z. One screen pixel is one world unit: the screen centre maps to
		/// the camera's world position, so screen point (px, py) starts at camera position +
		/// (px - Screen.width/2, py - Screen.height/2, 0). Put a clickable object there (in front,
		/// larger z) with a Collider; its box is its position and localScale.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 o = transform.position + new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, 0);
			return new Ray(o, Vector3.forward);
		}
	}

	public struct Ray
	{
		Vector3 rayOrigin, rayDirection;
		public Ray(Vector3 origin, Vector3 direction) { rayOrigin = origin; rayDirection = direction.normalized; }
		public Vector3 origin { get { return rayOrigin; } set { rayOrigin = value; } }
		public Vector3 direction { get { return rayDirection; } set { rayDirection = value.normalized; } }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>The nearest active Collider whose box (centre: world position, size: localScale) the ray crosses within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject o in Host.objects.ToArray())
			{
				if (!o.activeInHierarchy || o.GetComponent<Collider>() == null) continue;
				float t;
				if (Cross(ray, o.transform.position, o.transform.localScale, maxDistance, out t) && t < best)
				{
					best = t;
					hitInfo.transform = o.transform;
				}
			}
			return hitInfo.transform != null;
		}

		static bool Cross(Ray ray, Vector3 centre, Vector3 size, float maxDistance, out float tmin)
		{
			tmin = 0;
			float tmax = maxDistance;
			for (int i = 0; i < 3; i++)
			{
				float o = Get(ray.origin, i), d = Get(ray.direction, i);
				float lo = Get(centre, i) - Math.Abs(Get(size, i)) / 2, hi = lo + Math.Abs(Get(size, i));
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < lo || o > hi) return false;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
				if (tmin > tmax) return false;
			}
			return true;
		}
		static float Get(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }
	}

	public class Collider : Component { }

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float mass = 1;
	}

	/// <summary>A contact the host sends: new Collision { gameObject = other }.</summary>
	public class Collision
	{
		public GameObject gameObject { get; set; }
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezePosition = 14,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	public class Renderer : Component
	{
		Material own;
		/// <summary>This renderer's own material.</summary>
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }

		internal override Component CloneFor(GameObject o)
		{
			Renderer r = (Renderer)base.CloneFor(o);
			r.own = own == null ? null : new Material { color = own.color, mainTextureOffset = own.mainTextureOffset };
			return r;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}
}
