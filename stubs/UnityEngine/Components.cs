// Stand-in of the Unity engine: drawing, sound and physics components. Nothing is drawn or
// heard and no physics is simulated: the components hold their values, sounds keep playing for
// their clip's length, and bodies move only when a script or the player moves them.

namespace UnityEngine
{
	public class Sprite : Object { }

	public class Mesh : Object { }

	public class MeshFilter : Component { }

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class LineRenderer : Renderer
	{
		internal readonly Vector3[] positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }

		public Vector3 GetPosition(int index) { return positions[index]; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5f;
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class AudioSource : Behaviour
	{
		float startedAt = float.NegativeInfinity;

		public AudioClip clip { get; set; }

		public bool mute { get; set; }

		public float pitch { get; set; } = 1f;

		/// <summary>True from Play until the clip's length has passed, or Stop.</summary>
		public bool isPlaying { get { return clip != null && Time.realtime < startedAt + clip.length; } }

		public void Play() { startedAt = Time.realtime; }

		public void Stop() { startedAt = float.NegativeInfinity; }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause { get; set; }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip { get; set; }

		public bool isPlaying { get; private set; }

		public bool Play() { isPlaying = clip != null; return isPlaying; }
	}

	public class ParticleSystem : Component
	{
		public float emissionRate { get; set; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }

		public bool isKinematic { get; set; }

		public float mass { get; set; } = 1f;
	}

	public struct JointMotor2D
	{
		public float motorSpeed { get; set; }

		public float maxMotorTorque { get; set; }
	}

	public class Joint2D : Behaviour
	{
		public Rigidbody2D connectedBody { get; set; }
	}

	public class HingeJoint2D : Joint2D
	{
		public JointMotor2D motor { get; set; }
	}

	public class WheelJoint2D : Joint2D
	{
		public JointMotor2D motor { get; set; }
	}

	public class SliderJoint2D : Joint2D
	{
		public JointMotor2D motor { get; set; }
	}

	public class DistanceJoint2D : Joint2D
	{
		public float distance { get; set; } = 1f;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger { get; set; }
	}

	public class PolygonCollider2D : Collider2D { }

	public class BoxCollider2D : Collider2D { }

	/// <summary>A contact the player reports: the other object.</summary>
	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; private set; }

		public Transform transform { get { return gameObject.transform; } }
	}
}
