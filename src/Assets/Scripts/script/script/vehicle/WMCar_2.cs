/*
 * Adds an engine, gearbox, nitro and steering model to the base car. FixedUpdate refreshes state
 * through CalculateState, then ApplyForces sums drive, drift, nitro, brake, lateral grip, drag and
 * airborne downforce into one AddForce and updates rpm and gear. Update turns the car by rotating
 * its transform in UpdateSteering, then updates the wheel graphics. Steer and Throttle clamp input
 * to [-1, 1]. FireNitro and StopNitro stack and unstack boost levels and drive the flame effects
 * through showNitroFire.
 */
using UnityEngine;

public class WMCar_2 : WMCar_1
{
	public delegate void BoolDelegate(bool value);

	public int nitroLevel;

	public bool nitroActive;

	/// <summary>
	/// Number of overlapping nitro activations. Each level adds forward force and raises the speed
	/// cap by nitroSpeedBonus.
	/// </summary>
	public int nitroStack;

	public BoolDelegate onNitroChanged;

	public float idleRpm = 800f;

	public float maxRpm = 6400f;

	public float maxTorque = 664f;

	public float maxTorqueRpm = 4000f;

	public float maxPower = 317000f;

	public float maxPowerRpm = 5000f;

	public float maxTurn = 15f;

	public float minTurn = 10f;

	public float topSpeed = 200f;

	public float performanceFactor = 1f;

	public float engineFactor = 1f;

	public float driftForce = 20f;

	public float nitroSpeedBonus = 30f;

	public float nitroValue = 10f;

	/// <summary>
	/// Quadratic drag per local axis: sideways 50, vertical 100, forward 0.5.
	/// </summary>
	protected Vector3 dragCoefficients = new Vector3(50f, 100f, 0.5f);

	private const float NitroSpeedStep = 30f;

	protected const float FinalDrive = 3.23f;

	private const string TintColorName = "_TintColor";

	/// <summary>
	/// Index 0 is reverse, 1 is neutral (zero force), and 2 to 6 are forward gears; gear 2 is the
	/// starting gear.
	/// </summary>
	protected float[] gearRatios = new float[7] { -2.66f, 0f, 2.66f, 1.91f, 1.39f, 1f, 0.56f };

	protected float rpm = 800f;

	protected int gear = 2;

	protected bool engineStopped;

	private float driveForce;

	private Vector3 dragForce;

	protected float maxSteerAngle;

	protected bool keepNitroColor;

	private float boostTimer;
	
	private bool boostFlag;

	private Vector3 totalForce = Vector3.zero;

	/// <summary>
	/// Uses the Mass property so the Rigidbody's mass changes along with the field.
	/// </summary>
	public void SetEngineData(WMCar_EngineData data)
	{
		idleRpm = data.idleRpm;
		maxRpm = data.maxRpm;
		maxTorque = data.maxTorque;
		maxTorqueRpm = data.maxTorqueRpm;
		maxPower = data.maxPower;
		maxPowerRpm = data.maxPowerRpm;
		maxTurn = data.maxTurn;
		minTurn = data.minTurn;
		topSpeed = data.topSpeed;
		performanceFactor = data.performanceFactor;
		nitroSpeedBonus = data.nitroSpeedBonus;
		nitroValue = data.nitroValue;
		engineFactor = data.engineFactor;
		Mass = data.mass;
		driftForce = data.driftForce;
	}

	/// <summary>
	/// CalculateState must run first because ApplyForces reads speedKmh, localVelocity and the
	/// grounded flags it sets.
	/// </summary>
	private void FixedUpdate()
	{
		CalculateState();
		if (!engineStopped)
		{
			ApplyForces();
		}
	}

	public override void Update()
	{
		if (!paused)
		{
			if (!engineStopped)
			{
				UpdateSteering();
			}
			UpdateWheelGraphics();
		}
	}

	/// <summary>
	/// Also wakes an inactive car and zeroes nitro, inputs, drift and engine state so it can be
	/// respawned at a given pose.
	/// </summary>
	public virtual void Reset(Quaternion rotation, Vector3 position)
	{
		if (!carObject.activeSelf)
		{
			carObject.SetActive(true);
		}
		velocity = Vector3.zero;
		localVelocity = Vector3.zero;
		speedKmh = (speed = 0f);
		carRigidbody.useGravity = true;
		carRigidbody.Sleep();
		carRigidbody.maxAngularVelocity = 0f;
		carRigidbody.angularDrag = 1f;
		carRigidbody.drag = 0f;
		carRigidbody.velocity = (carRigidbody.angularVelocity = Vector3.zero);
		carTransform.rotation = rotation;
		carTransform.position = position;
		nitroStack = 0;
		nitroActive = false;
		showNitroFire(false);
		steerInput = 0f;
		throttleInput = 0f;
		isBraking = false;
		isHardBraking = false;
		isDrifting = false;
		driftAngle = 0f;
		rpm = 800f;
		gear = 2;
		engineStopped = false;
	}

	private void ApplyForces()
	{
		// In gear 2 the ratio is 2.66 * 3.23 = 8.59, so at peak torque 664 and full throttle
		// driveForce = 664 * 8.59 * 4.6875, about 26,740.
		float ratio = gearRatios[gear] * 3.23f;
		float torque = EvaluateTorque() * throttleInput;
		driveForce = torque * ratio * 3.125f * 1.5f;
		totalForce = Vector3.zero;
		if (rearGrounded)
		{
			if (speedKmh < topSpeed)
			{
				driveForce *= performanceFactor * engineFactor;
				// Below 20 km/h with forward throttle, any drive force under 10,000 is raised to
				// 20,000 to help the car pull away.
				if (speedKmh < 20f && throttleInput > 0f && driveForce < 10000f)
				{
					driveForce = 20000f;
				}
				totalForce = carTransform.forward * driveForce;
				if (isDrifting)
				{
					// While drifting, extra push along the body's forward axis grows with the
					// square of steer input.
					totalForce += carBody.forward * mass * driftForce * steerInput * steerInput;
				}
			}
			this.ApplyLateralGrip();
		}
		// Nitro adds 10 * mass per stack level, allowed up to topSpeed + nitroSpeedBonus *
		// nitroStack: 200 + 30 * 2 = 260 km/h.
		if (nitroActive && speedKmh < topSpeed + nitroSpeedBonus * (float)nitroStack)
		{
			totalForce += carTransform.forward * 10f * carRigidbody.mass * (float)nitroStack;
		}
		// use brake
		if (isHardBraking)
		{
			// With the usual negative gravity this pushes backward at 4g while moving forward;
			// otherwise the -10 factor makes it push forward.
			totalForce = totalForce + base.transform.forward * carRigidbody.mass * Physics.gravity.y * ((!(localVelocity.z > 0f)) ? (-10f) : 4f);
		}
		else if (isBraking)
		{
			totalForce += carTransform.forward * carRigidbody.mass * Physics.gravity.y;
		}
		Vector3 absVelocity = new Vector3(Mathf.Abs(localVelocity.x), Mathf.Abs(localVelocity.y), Mathf.Abs(localVelocity.z));
		// Each axis gets -v * |v| * coefficient, so the force always opposes motion. At 30 m/s
		// forward this is -900 * 0.5 = -450.
		dragForce = -Vector3.Scale(Vector3.Scale(localVelocity, absVelocity), dragCoefficients);
		totalForce += carTransform.TransformDirection(dragForce);
		if (!allGrounded)
		{
			// Extra downforce whenever any wheel is off the ground, to keep jumps short.
			totalForce -= Vector3.up * carRigidbody.mass * 50f;
		}
		carRigidbody.AddForce(totalForce);
		// At 20 m/s in gear 2: 20 * 3.125 * 8.59 * 9.55 * 0.8, about 4,100 rpm. With shiftFactor 1
		// the upshift point is 0.8 * 6400 = 5120.
		rpm = speed * 3.125f * ratio * 9.55f * 0.8f;
		if (rpm >= maxRpm * (0.3f + 0.5f * shiftFactor))
		{
			ShiftUp();
		}
		else if (gear > 2 && rpm * gearRatios[gear - 1] / gearRatios[gear] < maxRpm * (0.3f + 0.5f * shiftFactor))
		{
			ShiftDown();
		}
		if (rpm <= idleRpm)
		{
			rpm = idleRpm;
			gear = 2;
		}
	}

	private void ApplyLateralGrip()
	{
		// The curve rises to 3g per unit of slip up to slip 1, then falls from 3.6g to 2g between
		// slip 1 and 6, and stays at 2g above 6.
		float slip = localVelocity.x * Time.smoothDeltaTime * 6.25f;
		float clampedSlip = Mathf.Clamp(Mathf.Abs(slip), 0f, 10f);
		float gripForce;
		if (clampedSlip <= 1f)
		{
			gripForce = carRigidbody.mass * (0f - Physics.gravity.y) * 3f * clampedSlip;
		}
		else if (clampedSlip <= 6f)
		{
			gripForce = carRigidbody.mass * (0f - Physics.gravity.y) * 2f * ((6f - clampedSlip) * 0.2f * 0.8f + 1f);
		}
		else
		{
			gripForce = carRigidbody.mass * (0f - Physics.gravity.y) * 2f;
		}
		if (isDrifting)
		{
			gripForce *= 0.8f;
		}
		gripForce *= performanceFactor;
		// Sign of -x always points the grip force against the sideways motion.
		totalForce += carTransform.right * Mathf.Sign(0f - localVelocity.x) * gripForce;
	}

	protected float EvaluateSpeedToTurn(float speed)
	{
		// The limit falls linearly from maxTurn at standstill to minTurn at half top speed. With
		// topSpeed 200 at 50 km/h, factor 0.5 gives 12.5.
		if (speed > topSpeed * 0.5f)
		{
			return minTurn;
		}
		float factor = 1f - speed / (topSpeed * 0.5f);
		return minTurn + factor * (maxTurn - minTurn);
	}

	private float EvaluateTorque()
	{
		float torque;
		// Parabola from 0 at 0 rpm to maxTorque at maxTorqueRpm; at 2000 of 4000 rpm this gives
		// 664 * 0.75 = 498.
		if (rpm < maxTorqueRpm)
		{
			torque = (float)( maxTorque * (-Square(rpm / maxTorqueRpm - 1f) + 1f) );
		}
		else
		{
			// Torque at peak power, P divided by angular speed: 317000 / 523.6, about 605. The
			// parabola then runs from maxTorque at maxTorqueRpm down to this value at maxPowerRpm.
			float powerTorque = maxPower / (maxPowerRpm * 2f * 3.141593f / 60f);
			float falloff = (maxTorque - powerTorque) / (2f * maxTorqueRpm * maxPowerRpm - Square(maxPowerRpm) - Square(maxTorqueRpm));
			float value = falloff * Square(rpm - maxTorqueRpm) + maxTorque;
			torque = ((!(value > 0f)) ? 0f : value);
		}
		if (rpm > maxRpm)
		{
			// Beyond maxRpm, torque drops by 0.6% per rpm over and reaches zero 167 rpm above the
			// limit.
			torque *= 1f - (rpm - maxRpm) * 0.006f;
			if (torque < 0f)
			{
				torque = 0f;
			}
		}
		if (rpm < 0f)
		{
			torque = 0f;
		}
		return torque;
	}

	private float Square(float value)
	{
		return value * value;
	}

	private void ShiftDown()
	{
		if (gear > 0)
		{
			gear--;
		}
	}

	private void ShiftUp()
	{
		if (gear < gearRatios.Length - 1)
		{
			gear++;
		}
	}

	private void UpdateSteering()
	{
		maxSteerAngle = EvaluateSpeedToTurn(speedKmh);
		float maxTurnRate = 75f * Mathf.Clamp(speedKmh * 0.005f, 0.8f, 1.4f);
		float steerAmount = 0f;
		
		// While drifting forward, the car yaws about the front axle. Full lock at 60 fps gives
		// 57.3 * 2 / 60, about 1.9 degrees per frame.
		if (localVelocity.z > 3f && isDrifting)
		{
			steerAmount = Mathf.Abs(steerInput);
			float driftRate = 0.5f * steerAmount + 1.5f;
			driftAngle += 57.29578f * steerAmount * steerInput * Time.smoothDeltaTime * driftRate;
			carTransform.RotateAround(carTransform.TransformPoint(frontAxleCenter), carTransform.up, 57.29578f * steerAmount * steerInput * Time.smoothDeltaTime * driftRate);
		}
		else
		{
			// The radius is 3 / cos(30 * steer degrees): steer 1 gives 3.46, and steer 0 gives 3.
			float turnRadius = 3f / Mathf.Sin((90f - steerInput * 30f) * 0.017453292f);
			float turnRate;
			if (Mathf.Abs(localVelocity.z) <= 3f && Mathf.Abs(steerInput) > 0.2f && assistTurn)
			{
				// Forces a forward speed of ±15 so a slow car can still turn in place;
				// Mathf.Sign(0) is 1, so a stopped car turns as if moving forward. CalculateState
				// overwrites this value next physics step.
				localVelocity.z = Mathf.Sign(localVelocity.z) * 15f;
			}
			// Turn rate is limited to ±14% of the speed-based maximum steer angle.
			turnRate = Mathf.Clamp(localVelocity.z / turnRadius, (0f - maxSteerAngle) * 0.14f, maxSteerAngle * 0.14f);
			Vector3 pivot = carTransform.TransformPoint(rearAxleCenter + Vector3.right * turnRadius * steerInput);
			if (float.IsNaN(pivot.x) || float.IsNaN(pivot.y) || float.IsNaN(pivot.z))
			{
				Debug.Log("position is NaN");
			}
			else
			{
				carTransform.RotateAround(pivot, carTransform.up, turnRate * 57.29578f * Time.smoothDeltaTime * steerInput);
			}
		}
	}

	// Fire Nitro
	public virtual void FireNitro()
	{
		// nitroLevel only controls whether the sound plays, not the boost itself.
		if (soundController != null && nitroLevel < 3)
		{
			soundController.PlayToolSound(SoundController.SoundType.AUDIO_USEN2O);
		}
		if (!nitroActive)
		{
			nitroActive = true;
			nitroStack = 1;
		}
		else
		{
			nitroStack++;
			ShowSuperNitro(true);
		}
		showNitroFire(true);
	}

	protected virtual void ShowSuperNitro(bool show)
	{
	}

	// Stop Nitro
	public virtual void StopNitro()
	{
		// Each call removes one level. The flames stay lit until the last level ends, and the
		// super effect is hidden once under two levels remain.
		if (nitroActive)
		{
			if (nitroStack > 1)
			{
				nitroStack--;
				showNitroFire(true);
				if (nitroStack < 2)
				{
					ShowSuperNitro(false);
				}
			}
			else
			{
				nitroActive = false;
				nitroStack = 0;
				showNitroFire(false);
			}
		}
	}

	// Showing Nitro fire
	protected void showNitroFire(bool show)
	{
		// Tinting reads nitroMaterials at the same index as each flame, so that array must be at
		// least as long as nitroFlames. One level tints white; two or more tint magenta.
		if (nitroFlames == null)
		{
			return;
		}
		
		for (int i = 0; i < nitroFlames.Length; i++)
		{
			if (nitroFlames[i] != null)
			{
				nitroFlames[i].SetActive(show);
				if (!keepNitroColor && show)
				{
					Material material = nitroMaterials[i];
					material.SetColor("_TintColor", (nitroStack <= 1) ? Color.white : Color.magenta);
				}
			}
		}
		if (onNitroChanged != null)
		{
			onNitroChanged(show);
		}
	}

	/// <summary>
	/// Turns off flames and the boost but leaves nitroStack unchanged.
	/// </summary>
	public void FullNitro()
	{
		if (nitroActive)
		{
			showNitroFire(false);
		}
		nitroActive = false;
	}

	public virtual void Steer(float value)
	{
		// Stops a car rolling backward when forward throttle is applied without braking.
		if (localVelocity.z < 0f && !isBraking && throttleInput > 0f)
		{
			carRigidbody.velocity = Vector3.zero;
		}
		if (value > 1f)
		{
			steerInput = 1f;
		}
		else if (value < -1f)
		{
			steerInput = -1f;
		}
		else
		{
			steerInput = value;
		}
		// Uses maxSteerAngle from the most recent UpdateSteering, so it lags by up to one frame.
		steerAngle = maxSteerAngle * steerInput;
	}

	public void Throttle(float value)
	{
		if (value > 1f)
		{
			throttleInput = 1f;
		}
		else if (value < -1f)
		{
			throttleInput = -1f;
		}
		else
		{
			throttleInput = value;
		}
	}

	public bool KeepNitroColor
	{
		get
		{
			return keepNitroColor;
		}
	}

	public bool IsEngineStopped
	{
		get
		{
			return engineStopped;
		}
	}

	// 其他车辆脚本对同一成员的叫法
	public int currentGear { get { return gear; } }

	public BoolDelegate onEffectWindy { get { return onNitroChanged; } set { onNitroChanged = value; } }

	public float targetMaxSpeed { get { return topSpeed; } set { topSpeed = value; } }

	public float maxSpeed { get { return topSpeed; } }

	public float steerResponse { get { return minTurn; } set { minTurn = value; } }

	public float steerRange { get { return maxTurn; } set { maxTurn = value; } }

	protected float StraightLevel { get { return maxSteerAngle; } }
}
