// Stand-in for Unity's UnityEngine (no engine runs here): the camera, 2D and 3D boxes, bodies and raycasts.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main { get { return GameObject.Live<Camera>().Find(c => true); } }

		// Orthographic: the screen centre is the camera's x, y, and Screen.height spans 2 x orthographicSize.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) / unit + Screen.width / 2f, (position.y - p.y) / unit + Screen.height / 2f, position.z - p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(position), new Vector3(0, 0, 1));
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public bool isTrigger;

		public abstract bool OverlapPoint(Vector2 point);
	}

	// Axis-aligned, round the object's position.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		Vector2 centre { get { return transform.position; } }

		public override bool OverlapPoint(Vector2 point)
		{
			Vector2 d = point - centre;
			return Math.Abs(d.x) <= size.x / 2 && Math.Abs(d.y) <= size.y / 2;
		}

		internal bool Overlaps(BoxCollider2D other)
		{
			Vector2 d = other.centre - centre;
			return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		// Every caller casts with a zero direction: the hit is the first collider that holds the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return new RaycastHit2D { collider = GameObject.Live<Collider2D>().Find(c => c.OverlapPoint(origin)) };
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		// The ray runs along z: it hits the first box under its x, y.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { collider = GameObject.Live<BoxCollider>().Find(c =>
				Math.Abs(ray.origin.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(ray.origin.y - c.transform.position.y) <= c.size.y / 2) };
			return hitInfo.collider != null;
		}
	}
}
