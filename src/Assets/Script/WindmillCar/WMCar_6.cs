/// <summary>
/// Drives a car toward a waypoint position each frame. UpdateCarControl turns the target into a
/// steering angle and sets the brake flags from lowestTarget's speed limits, then UpdateAIInput
/// turns those flags into throttle and shiftFactor. OnTargetWaypointChanged moves the target,
/// InitRaceCar must run first, and IsCarCrashed puts the car back at currentTarget when it stays
/// stuck or airborne.
/// </summary>
public class WMCar_6 : WMCar_5
{
	protected UnityEngine.Vector3 target_location;
	protected UnityEngine.Vector3 relativeTarget;
	protected float targetAngle;
	protected float crashedTime;
	public bool isAI;
	public bool isPlayerControlled;
	public bool isStopped;
	public bool isAccelerating;
	public int carCrashPower;
	protected float brakeInput;

	// 其他车辆脚本对同一成员的叫法
	public int healthLevel { get { return carCrashPower; } }
	protected UnityEngine.Vector3 targetWaypointPosition { get { return target_location; } set { target_location = value; } }
	protected UnityEngine.Vector3 localTarget { get { return relativeTarget; } set { relativeTarget = value; } }
	protected float nitroBoost { get { return brakeInput; } set { brakeInput = value; } }

	public WMCar_6()
	{
	}

	public void InitRaceCar(RaceManager raceManager, WMCar_EngineData engineData, bool controlFlag)
	{
		isAI = controlFlag;
		input = raceManager;
		SetEngineData(engineData);
		RestartCarCrashedCheck();
		SetupRaceWay(raceManager.currentWay);
	}

	public override void Reset(UnityEngine.Quaternion rotation, UnityEngine.Vector3 position)
	{
		base.Reset(rotation, position);
		RestartCarCrashedCheck();
	}

	public override void Update()
	{
		if (!paused)
		{
			base.Update();
			if (!engineStopped)
			{
				UpdateAIInput();
			}
		}
	}

	public override void OnTargetWaypointChanged()
	{
		WayPointItem easyWayPoint = currentRaceWay.GetWayPoint(lowestargetwaypoint);
		target_location = easyWayPoint.ps.position;
	}

	/// <summary>
	/// When hard braking and acceleration are both set in one frame, shiftFactor gains and then
	/// loses deltaTime, so it stays unchanged. Without acceleration, throttle falls by 2 per
	/// second, going from 1 to 0 in half a second.
	/// </summary>
	private void UpdateAIInput()
	{
		UpdateCarControl();
		if (isAccelerating)
		{
			throttleInput = 1f;
			if (isAccelerating)
			{
				shiftFactor += UnityEngine.Time.deltaTime;
			}
		}
		else
		{
			throttleInput -= UnityEngine.Time.deltaTime * 2f;
		}
		throttleInput = UnityEngine.Mathf.Clamp01(throttleInput);
		if (isHardBraking)
		{
			throttleInput = 0f;
			if (isHardBraking)
			{
				shiftFactor -= UnityEngine.Time.deltaTime;
			}
		}
		else
		{
			brakeInput = 0f;
		}
		shiftFactor = UnityEngine.Mathf.Clamp01(shiftFactor);
	}

	protected virtual void UpdateCarControl()
	{
		relativeTarget = carTransform.InverseTransformPoint(target_location);
		// Atan2(x, z) gives the angle from the car's forward axis, and 57.29578 converts radians
		// to degrees; a target 45° off with maxSteerAngle 30 gives a steer value of 1.5 before
		// Steer is called.
		targetAngle = UnityEngine.Mathf.Atan2(relativeTarget.x, relativeTarget.z) * 57.29578f;
		isAccelerating = true;
		isDrifting = false;
		brakeInput = 0f;
		((WMCar_1)this).isBraking = false;
		float steer = targetAngle / maxSteerAngle;
		isHardBraking = false;
		// A limit of 0 or less turns that check off.
		if (lowestTarget.brakeSpeed > 0f && speed > lowestTarget.brakeSpeed)
		{
			((WMCar_1)this).isBraking = true;
		}
		if (lowestTarget.handBrakeSpeed > 0f && speed > lowestTarget.handBrakeSpeed)
		{
			isHardBraking = true;
		}
		Steer(steer);
	}

	protected void RestartCarCrashedCheck()
	{
		// Sets lastGroundedTime 3 s ahead, so with the 2 s airborne check, a restart at time 10
		// cannot trigger an airborne recovery before time 15.
		lastGroundedTime = UnityEngine.Time.time + 3f;
		crashedTime = 0f;
	}

	protected virtual bool IsCarCrashed()
	{
		// Adds time while the car is slow or more than 75° off its target; any frame without that
		// condition resets the timer, so recovery needs over 2 s of unbroken trouble.
		if (speed < 5f || targetAngle < -75f || targetAngle > 75f)
		{
			crashedTime += UnityEngine.Time.deltaTime;
		}
		else
		{
			crashedTime = 0f;
		}
		if ((!allGrounded && UnityEngine.Time.time > lastGroundedTime + 2f) || crashedTime > 2f)
		{
			RecoverFromCrashed();
			return true;
		}
		return false;
	}

	public virtual void RecoverFromCrashed()
	{
		carRigidbody.isKinematic = true;
		carTransform.position = currentTarget.ps.position;
		carTransform.rotation = currentTarget.ps.rotation;
		crashedTime = 0f;
		carRigidbody.isKinematic = false;
		carRigidbody.velocity = UnityEngine.Vector3.zero;
		carRigidbody.angularVelocity = UnityEngine.Vector3.zero;
		lastGroundedTime = UnityEngine.Time.time;
	}
}
