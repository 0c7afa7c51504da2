// Stand-in for the engine: rigidbodies, colliders and collisions. No solver runs; the host sends the contact messages.
namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public enum RigidbodyConstraints { None = 0 }

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public bool freezeRotation { get; set; }
		public float mass { get; set; } = 1;

		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

		/// <summary>An impulse changes the velocity by force over mass; a force by that times the frame's step.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			float scale = (mode == ForceMode.Impulse ? 1 : Time.deltaTime) / mass;
			var v = velocity;
			velocity = new Vector3(v.x + force.x * scale, v.y + force.y * scale, v.z + force.z * scale);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class Collision
	{
		/// <summary>A contact with the other object, as the host reports it.</summary>
		public Collision(GameObject other, Vector3 relativeVelocity = default)
		{
			collider = other.collider;
			rigidbody = other.rigidbody;
			this.relativeVelocity = relativeVelocity;
		}

		public Collider collider { get; }
		public Rigidbody rigidbody { get; }
		public Vector3 relativeVelocity { get; }
	}
}
