// Stand-in for the Unity engine (physics, rendering, audio, particles, lighting): not the engine, only the members the
// game's scripts call. These are plain holders of the values the code sets: nothing is simulated, drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// No colliders are simulated: rays hit nothing and no collider overlaps a sphere.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) { return new Collider[0]; }
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) { return new Collider[0]; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public float mass = 1f, drag, angularDrag = 0.05f, maxAngularVelocity = 7f;
		public bool useGravity = true, isKinematic;

		// Forces are added to the velocity as an impulse over one fixed step; nothing else moves the body.
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }

		/// <summary>
		/// Measured from the transform's position; Unity measures from the body's centre of mass.
		/// </summary>
		public Vector3 GetPointVelocity(Vector3 worldPoint) { return velocity + Vector3.Cross(angularVelocity, worldPoint - transform.position); }

		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public ContactPoint[] contacts = new ContactPoint[0];
		public Vector3 relativeVelocity;
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
	}

	public struct JointSpring
	{
		public float spring, damper;
	}

	public struct WheelHit
	{
		public Vector3 point, normal;
		public Collider collider;
	}

	public class WheelCollider : Collider
	{
		public float radius = 0.5f, suspensionDistance = 0.1f;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction, sidewaysFriction;

		// No ground is simulated: the wheel never touches it.
		public bool isGrounded { get { return false; } }

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = default(WheelHit);
			return false;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The aspect is set once from the fixed screen size; in Unity it follows the camera's
		/// viewport unless a script sets it.
		/// </summary>
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, aspect = (float)Screen.width / Screen.height;
		public int cullingMask = -1;
		public float[] layerCullDistances = new float[32];

		// A ray from the camera's position through the screen point, on a plain perspective projection.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float x = (position.x / Screen.width * 2f - 1f) * h * aspect, y = (position.y / Screen.height * 2f - 1f) * h;
			return new Ray(transform.position, transform.TransformDirection(new Vector3(x, y, 1f)));
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture;
		public int renderQueue = -1;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1f, 1f);

		public Material(Material source)
		{
			if (source == null) return;
			name = source.name;
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			renderQueue = source.renderQueue;
			foreach (var kv in source.colors) colors[kv.Key] = kv.Value;
		}

		internal Material() { }

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Color GetColor(string propertyName) { return colors.TryGetValue(propertyName, out Color c) ? c : Color.white; }
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		public Material[] sharedMaterials = new Material[0];
		public Bounds bounds;

		// Unity gives this renderer its own copy of the shared material the first time it is asked for.
		public Material material
		{
			get
			{
				if (sharedMaterial == null || !ownMaterial) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; }
				return sharedMaterial;
			}
			set { sharedMaterial = value; ownMaterial = true; }
		}
		bool ownMaterial;
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
		public Vector4[] tangents = new Vector4[0];
		public Vector2[] uv = new Vector2[0];
		public Color[] colors = new Color[0];
		public int[] triangles = new int[0];

		public void Clear()
		{
			vertices = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0];
			uv = new Vector2[0]; colors = new Color[0]; triangles = new int[0];
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying stays true until Pause or Stop, even with no clip or past the clip's end; in
		/// Unity a source with no clip does not play and a non-looping clip stops when it ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; time = 0f; }
		/// <summary>
		/// Does nothing here and leaves isPlaying as it was; Unity plays the clip once on this
		/// source at the scaled volume.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public Color startColor = Color.white;

		/// <summary>
		/// No particles exist, so emitting, clearing and simulating do nothing; Unity's particle
		/// system does each of these.
		/// </summary>
		public void Emit(int count) { }
		public void Clear() { }
		public void Simulate(float t) { }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minSize, minEnergy;

		/// <summary>
		/// Emits nothing, unlike Unity's legacy emitter, which spawns one particle with these
		/// values.
		/// </summary>
		public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color) { }
	}

	public class Light : Behaviour { }

	public class LightmapData
	{
		public Texture2D lightmapFar;
	}

	public static class LightmapSettings
	{
		public static LightmapData[] lightmaps = new LightmapData[0];
	}

	public static class QualitySettings
	{
		public static int level { get; private set; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static void DrawIcon(Vector3 center, string name, bool allowScaling) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class Font : Object { }
}

namespace UnityEngine.SocialPlatforms
{
	// Three of the game's files import this namespace and use nothing in it; this keeps the import valid.
	internal static class NamespaceHolder { }
}
