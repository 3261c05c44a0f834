// Stand-in for the Unity engine's built-in components and assets: 2D physics bodies and joints (no simulation:
// forces change velocity, contacts come from the host), colliders, camera, audio, sprites, and the attributes
// the scripts carry. Clips and sprites are named placeholders with no data.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity, centerOfMass;
		public float angularVelocity, mass = 1;
		public bool isKinematic;

		public void AddForce (Vector2 force)
		{
			if (!isKinematic)
				velocity = new Vector2 (velocity.x + force.x / mass * Time.fixedDeltaTime, velocity.y + force.y / mass * Time.fixedDeltaTime);
		}

		public void AddTorque (float torque)
		{
			if (!isKinematic)
				angularVelocity += torque * Time.fixedDeltaTime;
		}
	}

	public struct JointMotor2D
	{
		public float motorSpeed, maxMotorTorque;
		public override string ToString () { return string.Format ("motor {0:F0}, max torque {1:F0}", motorSpeed, maxMotorTorque); }
	}

	/// <summary>Not simulated: jointAngle is whatever the host sets.</summary>
	public class HingeJoint2D : Behaviour
	{
		public JointMotor2D motor;
		public bool useMotor;
		public float jointAngle;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public Collider2D collider { get; private set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Collision2D (Collider2D collider) { this.collider = collider; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect (0, 0, 1, 1);

		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					Camera c = o.GetComponent<Camera> ();
					if (o.tag == "MainCamera" && o.activeInHierarchy && c != null && c.enabled)
						return c;
				}
				return null;
			}
		}

		/// <summary>Orthographic, over the whole screen: the camera's centre is the screen's centre.</summary>
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 d = p - transform.position;
			float h = orthographicSize * 2, w = h * Screen.width / Screen.height;
			return new Vector3 ((d.x / w + 0.5f) * Screen.width, (d.y / h + 0.5f) * Screen.height, d.z);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			if (enabled && clip)
				Debug.Log ("sound: " + clip.name);
		}
	}

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
	}

	/// <summary>Stored only: the tweens of the NGUI stand-in run linearly.</summary>
	public class AnimationCurve
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}
}
