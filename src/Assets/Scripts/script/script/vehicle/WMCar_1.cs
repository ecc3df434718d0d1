/*
 * Sets up and runs the base physics and effects for a four-wheeled car built from a model whose
 * children are found by name. Awake adds a Rigidbody, builds one WheelCollider and one steering
 * pivot per wheel, and records the axle midpoints. Each frame, Update calls UpdateWheelGraphics,
 * which reads each wheel's ground contact, spins and steers the wheel meshes, and passes grounded
 * wheels to OnWheelGrounded for drift smoke and skidmarks. StartDrift and StopDrift toggle the
 * drift state and shift the car's pivot, and CalculateState refreshes speed and grounded flags for
 * a derived class to call from its physics step.
 */
using UnityEngine;

public class WMCar_1 : MonoBehaviour 
{
	/// <summary>
	/// Per-wheel state. The two velocities are refreshed in UpdateWheelGraphics from the ground hit
	/// point, and lastSkidmark of -1 means no skidmark chain is open for this wheel.
	/// </summary>
	public class Wheel
	{
		public WheelCollider wheelCollider;
		
		public Transform steerColumn;

		public Transform graphic;

		public bool isDriveWheel;

		public Vector3 worldVelocity;

		public Vector3 localVelocity;

		public int lastSkidmark = -1;

		public Vector3 lastSmokePosition = Vector3.zero;
	}

	public SoundController soundController;

	public Skidmarks skidmarks;

	public ParticleEmitter skidSmoke;

	public GameObject extraEffect;

	public Material[] nitroMaterials;

	public GameObject colliderObject;

	public GameObject extraObject;

	public Material[] bodyMaterials;

	public GameObject[] nitroFlames = new GameObject[2];

	public Transform[] nitroPoints = new Transform[2];
	
	public Transform viewPoint;

	public Transform carBody;

	public Transform carTransform;

	public Rigidbody carRigidbody;

	public GameObject carObject;

	protected WheelFrictionCurve wheelFriction;

	/// <summary>
	/// Set once from the first wheel created and then reused as the radius of every wheel collider
	/// and for wheel spin.
	/// </summary>
	private float wheelRadius;

	/// <summary>
	/// Midpoint of the two front steer columns in body-local space. It drives the drift pivot shift
	/// and is the point the car turns around while drifting.
	/// </summary>
	protected Vector3 frontAxleCenter;

	protected Vector3 rearAxleCenter;

	public float throttleInput;

	public float steerInput;

	public bool isBraking;

	public bool isHardBraking;

	public float shiftFactor;

	public bool assistTurn;

	protected float steerAngle;

	protected bool paused;

	protected bool frontGrounded;

	protected bool rearGrounded;

	protected bool allGrounded;

	protected float lastGroundedTime;

	protected bool isDrifting;

	protected float driftAngle;

	public Vector3 velocity;

	public Vector3 localVelocity;

	public float speedKmh;

	public float speed;

	protected Vector3 bodySize;

	private int wheelIndex;

	private float driftNoSteerTime;

	private float driftSmallSteerTime;

	private float driftTime;

	/// <summary>
	/// driftStopReason and driftStopFactor record the arguments of the most recent StopDrift call.
	/// </summary>
	protected int driftStopReason;

	protected float driftStopFactor;

	protected float driftDuration;
	
	public const float DefaultMass = 1500f;

	private const string CenterOfMassName = "CenterOfMass";

	private const string BodyName = "Body";

	private const string WheelFrontLeftName = "WheelFL";

	private const string WheelFrontRightName = "WheelFR";

	private const string WheelRearLeftName = "WheelRL";

	private const string WheelRearRightName = "WheelRR";

	private const string ColliderName = "Collider";

	private const string Nitro1Name = "Nitro1";

	private const string Nitro2Name = "Nitro2";

	private const string LightFrontName = "LightF";

	private const string LightBackName = "LightR";
	
	private const int FrontLeft = 0;

	private const int FrontRight = 1;

	private const int RearLeft = 2;

	private const int RearRight = 3;

	private const float SuspensionDistance = 0.1f;

	private const float SuspensionDamper = 20000f;

	private const float FrontSpring = 2000000f;

	private const float RearSpring = 2000000f;

	/// <summary>
	/// Indexed 0 front left, 1 front right, 2 rear left, 3 rear right. Awake fills them, and every
	/// later loop expects all four to be present.
	/// </summary>
	protected Wheel[] wheels = new Wheel[4];
	
	protected float wheelBaseLength = 2.1f;

	public float mass = 1500f;

	protected float driftGripFactor = 0.2f;

	protected bool useSurfaceFriction = true;

	protected float surfaceFactor = 1f;

	private WheelHit groundHit = default(WheelHit);

	/// <summary>
	/// Seconds since each wheel last emitted smoke, used to limit smoke to one burst per 0.02 s per
	/// wheel.
	/// </summary>
	private float[] smokeTimers = new float[4];
	
	// 初始化
	public virtual void Awake() 
	{
		// Assumes the first child of the root is the visual body; wheel colliders, steer columns
		// and the view point are all parented to it.
		carObject = base.gameObject;
		carTransform = transform;
		carBody = carTransform.GetChild(0);
		// The Rigidbody has to exist before SetupRigidbody, and SetupFriction must run before the
		// loop because CreateWheel copies wheelFriction into each collider.
		carRigidbody = carObject.AddComponent<Rigidbody>();
		this.SetupRigidbody();
		this.SetupFriction();
		GameObject gameObject = null;
		Transform[] componentsInChildren = base.gameObject.GetComponentsInChildren<Transform>();
		// Starts at 1 because GetComponentsInChildren returns the root's own Transform first.
		for (int i = 1; i < componentsInChildren.Length; i++)
		{
			string name = componentsInChildren[i].name;
			if (name.Equals("WheelFL"))
			{
				wheels[0] = this.CreateWheel(componentsInChildren[i], true);
			}
			else if (name.Equals("WheelFR"))
			{
				wheels[1] = this.CreateWheel(componentsInChildren[i], true);
			}
			else if (name.Equals("WheelRL"))
			{
				wheels[2] = this.CreateWheel(componentsInChildren[i], false);
			}
			else if (name.Equals("WheelRR"))
			{
				wheels[3] = this.CreateWheel(componentsInChildren[i], false);
			}
			else if (name.Equals("Nitro1"))
			{
				nitroPoints[0] = componentsInChildren[i];
				nitroPoints[0].localEulerAngles = new Vector3(0f, 180f, 0f);
			}
			else if (name.Equals("Nitro2"))
			{
				nitroPoints[1] = componentsInChildren[i];
				nitroPoints[1].localEulerAngles = new Vector3(0f, 180f, 0f);
			}
			else if (name.StartsWith("LightF"))
			{
				HandleLightFront(componentsInChildren[i].gameObject);
			}
			else if (name.StartsWith("LightR"))
			{
				HandleLightBack(componentsInChildren[i].gameObject);
			}
			else if (name.Equals("Collider"))
			{
				colliderObject = componentsInChildren[i].gameObject;
			}
			else if (name.Equals("Body"))
			{
				gameObject = componentsInChildren[i].gameObject;
				// Renderer bounds are world-space, so bodySize reflects the model's current scale.
				// The view point is placed at that height above the body's origin.
				bodySize = gameObject.renderer.bounds.size;
				viewPoint = new GameObject("viewPoint").transform;
				viewPoint.parent = carBody;
				viewPoint.localPosition = new Vector3(0f, bodySize.y, 0f);
				viewPoint.localEulerAngles = Vector3.zero;
			}
		}
		// Throws if any of the four wheel children was not found, since its slot in wheels is
		// still null.
		frontAxleCenter = (wheels[0].steerColumn.localPosition + wheels[1].steerColumn.localPosition) * 0.5f;
		rearAxleCenter = (wheels[2].steerColumn.localPosition + wheels[3].steerColumn.localPosition) * 0.5f;
	}
	
	public virtual void HandleLightFront(GameObject headLight)
	{
		// Head lights are destroyed by default; a subclass can override this to keep them.
		DestroyObject(headLight);
	}
	
	public virtual void HandleLightBack(GameObject taillight)
	{
	}

	public virtual void Update()
	{
		if (!paused)
		{
			this.UpdateWheelGraphics();
		}
	}

	private void SetupRigidbody()
	{
		carRigidbody.mass = mass;
		// Capping angular velocity at zero stops the physics engine from spinning the car. Turning
		// is done by rotating the transform directly.
		carRigidbody.maxAngularVelocity = 0f;
		carRigidbody.angularDrag = 1f;
		carRigidbody.drag = 0f;
	}

	/// <summary>
	/// Setting Mass also updates the Rigidbody, so it stays correct after Awake has run.
	/// </summary>
	public float Mass
	{
		get
		{
			return mass;
		}
		set
		{
			mass = value;
			carRigidbody.mass = mass;
		}
	}

	private void SetupFriction()
	{
		// The same curve is later assigned to both forward and sideways friction of every wheel.
		wheelFriction = default(WheelFrictionCurve);
		wheelFriction.extremumSlip = 1f;
		wheelFriction.extremumValue = 2f;
		wheelFriction.asymptoteSlip = 2f;
		wheelFriction.asymptoteValue = 1f;
		wheelFriction.stiffness = 1f;
	}

	private Wheel CreateWheel(Transform wheelTransform, bool isFront)
	{
		// Builds a collider object at the wheel's pose under the body, then a separate steer
		// column at the same pose. The wheel mesh is reparented under the column, so steering
		// rotates the column while spin rotates only the mesh.
		GameObject gameObject = new GameObject(wheelTransform.name + " Collider");
		gameObject.layer = carObject.layer;
		gameObject.transform.parent = carBody;
		gameObject.transform.position = wheelTransform.position;
		gameObject.transform.rotation = wheelTransform.rotation;
		
		// wheel suspension 
		WheelCollider wheelCollider = gameObject.AddComponent(typeof(WheelCollider)) as WheelCollider;
		wheelCollider.suspensionDistance = SuspensionDistance;
		JointSpring suspensionSpring = wheelCollider.suspensionSpring;
		suspensionSpring.spring = ((!isFront) ? 2000000f : 2000000f);
		suspensionSpring.damper = 20000f;
		wheelCollider.suspensionSpring = suspensionSpring;
		
		// wheel object 
		Wheel wheel = new Wheel();
		wheel.wheelCollider = wheelCollider;
		wheelCollider.sidewaysFriction = wheelFriction;
		wheelCollider.forwardFriction = wheelFriction;
		wheel.graphic = wheelTransform;
		// Only the first wheel's mesh height is measured; half of it becomes the shared radius.
		if (wheelRadius == 0f)
		{
			wheelRadius = wheel.graphic.renderer.bounds.size.y / 2f;
		}
		wheel.wheelCollider.radius = wheelRadius;
		// Rear wheels drive and front wheels steer, since the steering code checks !isDriveWheel.
		wheel.isDriveWheel = !isFront;
		gameObject = new GameObject(wheelTransform.name + " Steer Column");
		gameObject.layer = carObject.layer;
		gameObject.transform.position = wheelTransform.position;
		gameObject.transform.rotation = wheelTransform.rotation;
		gameObject.transform.parent = carBody;
		wheelTransform.parent = gameObject.transform;
		wheel.steerColumn = gameObject.transform;
		return wheel;
	}

	// update wheel grapgics, also update wheel coliider if grounded
	public void UpdateWheelGraphics()
	{
		// surfaceFactor is reset each frame and lowered to 0.5 at most once, by the first wheel
		// that touches layer 10.
		wheelIndex = -1;
		surfaceFactor = 1f;
		Wheel[] array = wheels;
		foreach (Wheel wheel in array)
		{
			wheelIndex++;
			WheelCollider wheelCollider = wheel.wheelCollider;
			if (wheelCollider.GetGroundHit(out groundHit))
			{
				wheel.worldVelocity = base.rigidbody.GetPointVelocity(groundHit.point);
				wheel.localVelocity = carBody.InverseTransformDirection(wheel.worldVelocity);
				if (useSurfaceFriction && surfaceFactor == 1f && groundHit.collider.gameObject.layer == 10)
				{
					surfaceFactor = 0.5f;
				}
				this.OnWheelGrounded(wheel, wheelIndex, ref groundHit);
			}
			else
			{
				// Airborne wheels keep spinning but slow by 10% per frame instead of stopping at
				// once.
				wheel.worldVelocity *= 0.9f;
				wheel.localVelocity *= 0.9f;
			}
			if (!wheel.isDriveWheel)
			{
				Transform steerColumn = wheel.steerColumn;
				// During a drift the front wheels point against the turn at twice the angle:
				// steerAngle 10 gives -20 degrees.
				float angle = ((!isDrifting) ? steerAngle : (-2f * steerAngle));
				this.SteerWheel(steerColumn, angle);
			}
			this.RotateWheel(wheel.graphic, wheel.localVelocity);
		}
		if (isDrifting)
		{
			this.RotateCarBody(-2f * steerAngle);
		}
	}

	private void RotateWheel(Transform wheelTransform, Vector3 wheelVelocity)
	{
		// Converts forward speed to degrees of spin this frame. At 10 m/s with radius 0.35, 10 /
		// 0.35 = 28.6 rad/s, about 1637 deg/s, or about 27 degrees per frame at 60 fps.
		wheelTransform.Rotate(wheelVelocity.z / wheelRadius * 57.29578f * Time.deltaTime, 0f, 0f);
	}

	private void SteerWheel(Transform steerColumn, float angle)
	{
		Vector3 eulerAngles = new Vector3(steerColumn.localEulerAngles.x, angle, steerColumn.localEulerAngles.z);
		// A NaN angle is logged and the column is left unchanged, rather than writing the NaN into
		// the transform.
		if (float.IsNaN(eulerAngles.x) || float.IsNaN(eulerAngles.y) || float.IsNaN(eulerAngles.z))
		{
			Debug.Log("EulerAngles is NaN");
		}
		else
		{
			steerColumn.localEulerAngles = eulerAngles;
		}
	}
	
	// 开始漂移
	protected void StartDrift()
	{
		if (!isDrifting)
		{
			isDrifting = true;
			driftDuration = (driftSmallSteerTime = (driftNoSteerTime = 0f));
			// Moves the car forward by 30% of the front axle's z and moves the body back by the
			// same amount, so the model stays in place while the car's origin moves toward the
			// front. For frontAxleCenter.z = 1.2 the shift is 0.36. StopDrift undoes it.
			carTransform.position += carTransform.forward * (frontAxleCenter.z * 0.3f);
			carBody.localPosition = new Vector3(0f, 0f, 0f - (frontAxleCenter.z * 0.3f));
			driftTime = 0f;
			driftGripFactor = 0.3f;
			this.OnDriftStateChanged();
		}
	}
	
	protected void RotateCarBody(float angle)
	{
	}

	protected void UpdateDriftNoSteerTime(float steer)
	{
		// Counts time spent with steer inside (-0.1, 0.1). Once that time passes
		// RaceConst.DRIFT_STOP_NOSTEERTIME, the next such frame ends the drift. Steering outside
		// the band resets the count.
		if (steer > -0.1f && steer < 0.1f)
		{
			if (driftNoSteerTime > RaceConst.DRIFT_STOP_NOSTEERTIME)
			{
				this.StopDrift(1f, 0);
			}
			else
			{
				driftNoSteerTime += Time.deltaTime;
			}
		}
		else
		{
			driftNoSteerTime = 0f;
		}
	}

	protected void UpdateDriftSmallSteerTime(float steer)
	{
		// Same pattern as UpdateDriftNoSteerTime, but with a band and time limit taken from
		// RaceConst.
		if (steer > 0f - RaceConst.DRIFT_STOP_SMALL_STEER_VALUE && steer < RaceConst.DRIFT_STOP_SMALL_STEER_VALUE)
		{
			if (driftSmallSteerTime > RaceConst.DRIFT_STOP_SMALL_STEER_TIME)
			{
				this.StopDrift(1f, 0);
			}
			else
			{
				driftSmallSteerTime += Time.deltaTime;
			}
		}
		else
		{
			driftSmallSteerTime = 0f;
		}
	}

	//Stop Drifting
	protected void StopDrift(float factor, int reason)
	{
		if (isDrifting)
		{
			isDrifting = false;
			driftStopReason = reason;
			driftStopFactor = factor;
			// The isDrifting guard keeps the position shift from being reversed twice.
			driftDuration = (driftNoSteerTime = (driftSmallSteerTime = 0f));
			driftGripFactor = 0.2f;
			carTransform.position -= carTransform.forward * (frontAxleCenter.z * 0.3f);
			// Resets both position and rotation of the body, clearing any offset or tilt applied
			// during the drift.
			carBody.localPosition = (carBody.localEulerAngles = Vector3.zero);
			this.OnDriftStateChanged();
		}
	}

	protected virtual void OnDriftStateChanged()
	{
	}

	protected void OnWheelGrounded(Wheel wheel, int index, ref WheelHit hit)
	{
		// Outside a drift, or with no Skidmarks component, the wheel's skidmark chain is closed
		// and the skid sound is told to stop.
		if (skidmarks == null || !isDrifting)
		{
			wheel.lastSkidmark = -1;
			if (soundController != null)
			{
				soundController.PlaySkid(false, 0f);
			}
		}
		else // drift
		{
			// emit drift smoke
			if (smokeTimers[index] < 0.02 && wheel.lastSkidmark != -1)
			{
				smokeTimers[index] += Time.deltaTime;
			}
			else
			{
				smokeTimers[index] = 0f;
				if (wheel.lastSkidmark != -1)
				{
					// Fills the gap since the last burst with grey puffs about 0.7 units apart
					// along the line. A distance of 2.1 gives step 0.33 and about three puffs. A
					// distance of 0 makes step infinite, so no puff is emitted.
					float distance = Vector3.Distance(wheel.steerColumn.position, wheel.lastSmokePosition);
					float step = 0.7f / distance;
					for (float t = step; t <= 1f; t += step)
					{
						skidSmoke.Emit(Vector3.Lerp(wheel.lastSmokePosition, wheel.steerColumn.position, t), wheel.worldVelocity * 0.05f, skidSmoke.minSize, skidSmoke.minEnergy, Color.gray);
					}
				}
				else
				{
					// The first burst of a new chain is a single white puff at the wheel.
					skidSmoke.Emit(wheel.steerColumn.position, wheel.worldVelocity * 0.05f, skidSmoke.minSize, skidSmoke.minEnergy, Color.white);
				}
				if (soundController != null)
				{
					soundController.PlaySkid(true, Mathf.Clamp01(1f));
				}
				wheel.lastSmokePosition = wheel.steerColumn.position;
				// Passing the previous index back lets Skidmarks join this mark to the last one;
				// -1 starts a new strip.
				wheel.lastSkidmark = skidmarks.AddSkidMark(hit.point, hit.normal, 1f, wheel.lastSkidmark);
			}
		}
	}

	protected virtual void CalculateState()
	{
		// Meant to run once per physics step before forces are applied, since drive, grip and drag
		// all read the values set here.
		velocity = carRigidbody.velocity;
		localVelocity = carTransform.InverseTransformDirection(velocity);
		speed = velocity.magnitude;
		speedKmh = speed * 3.6f; // convert to km / h
		rearGrounded = false;
		frontGrounded = false;
		allGrounded = true;
		// Rear (drive) wheels set rearGrounded and front wheels set frontGrounded; one wheel off
		// the ground clears allGrounded.
		for (int i = 0; i < 4; i++)
		{
			if (wheels[i].wheelCollider.isGrounded)
			{
				if (wheels[i].isDriveWheel)
				{
					rearGrounded = true;
				}
				else
				{
					frontGrounded = true;
				}
			}
			else if (allGrounded)
			{
				allGrounded = false;
			}
		}
		// With every wheel in the air, upward velocity is removed so the car does not keep rising
		// after a bump.
		if (!frontGrounded && !rearGrounded && velocity.y > 0f)
		{
			velocity.y = 0f;
			carRigidbody.velocity = velocity;
		}
		// record the time when the player is grounded
		if (rearGrounded || frontGrounded)
		{
			lastGroundedTime = Time.time;
		}
	}

	public bool IsPaused()
	{
		return paused;
	}

	public virtual void OnPauseGame()
	{
		paused = true;
	}

	public virtual void OnResumeGame()
	{
		paused = false;
	}

	// 其他车辆脚本对同一成员的叫法
	public Transform myTransform { get { return carTransform; } }

	public Transform cachedTransform { get { return carTransform; } }

	public Transform kartTransform { get { return carTransform; } }

	public Transform my_transform { get { return carTransform; } }

	public Transform t_Self { get { return carTransform; } }

	public GameObject kartRoot { get { return carObject; } }

	public GameObject carDisplay { get { return carObject; } }

	public GameObject mRenderer { get { return carObject; } }

	public GameObject bodyObj { get { return colliderObject; } }

	public GameObject carModel { get { return colliderObject; } }

	public GameObject[] particleNitro { get { return nitroFlames; } }

	public Material[] matNitro { get { return nitroMaterials; } set { nitroMaterials = value; } }

	public Material[] materials { get { return bodyMaterials; } }

	public ParticleEmitter skidParticle { get { return skidSmoke; } set { skidSmoke = value; } }

	public float realSpeed { get { return speed; } }

	public bool isFrozen { get { return paused; } }

	public bool isHandBraking { get { return isHardBraking; } set { isHardBraking = value; } }

	/// <summary>
	/// Writes isDrifting directly, without the position shift or OnDriftStateChanged that
	/// StartDrift and StopDrift perform.
	/// </summary>
	public bool hasControl { get { return isDrifting; } set { isDrifting = value; } }

	public float steerFactor { get { return steerInput; } }

	protected Vector3 kartSize { get { return bodySize; } }

	/// <summary>
	/// Returns the front axle midpoint, not the Rigidbody's centre of mass.
	/// </summary>
	protected Vector3 centerOfMass { get { return frontAxleCenter; } }

	protected float driftingTime { get { return driftTime; } set { driftTime = value; } }

	protected float lastCrashedTime { get { return lastGroundedTime; } set { lastGroundedTime = value; } }

	protected bool mayhaveAVANTcolloision { get { return allGrounded; } }
}
