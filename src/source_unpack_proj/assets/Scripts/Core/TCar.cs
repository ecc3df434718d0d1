/*
 * Drives a traffic car along the race track's waypoints in a sideways lane offset, steering toward
 * each target and braking when it stops moving forward or goes over its top speed. Setup copies
 * the lane values from the traffic info before calling the base InitRaceCar. It also creates a
 * status plane only when the player's original crash power qualifies. Each frame the car blinks
 * its registered lights and keeps that plane facing the camera position. When another car strikes
 * it, the striker's crash power decides whether this car is damaged, shows a damage effect and
 * triggers slow motion.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class TCar : WMCar_6
{
	protected TrafficInfo trafficInfo;

	protected int carType;

	protected int laneSide;

	protected float laneOffset;

	protected int lightCount;

	private Eq_StatusPlane statusPlane;

	private float lightBlinkTimer;

	private float lastVelocityZ;

	/// <summary>
	/// Filled in call order by HandleLightFront and HandleLightBack; lightCount counts the used
	/// slots and bounds every light loop.
	/// </summary>
	protected GameObject[] lights = new GameObject[4];

	protected bool isBrakeLightOn;

	protected Transform particleTransform
	{
		get
		{
			return this.viewPoint;
		}
	}

	public void Setup(int type, RaceManager mgr, WMCar_EngineData engData, TrafficInfo info)
	{
		this.trafficInfo = info;
		this.carType = type;
		this.laneOffset = info.laneOffset;
		this.laneSide = info.laneSide;
		base.InitRaceCar(mgr, engData, true);
		this.steerResponse = 10f;
		this.steerRange = 15f;
		if (this.IsCrashPowerValid(mgr.playerCar.GetOriginalCrashPower()))
		{
			this.statusPlane = new Eq_StatusPlane(this, mgr);
		}
	}

	protected bool IsSmallCar()
	{
		return this.carType == 2 || this.carType == 3;
	}

	/// <summary>
	/// Works only in Traffic races. Mask 0 gives false, mask 1 gives true only for small cars (type
	/// 2 or 3), and any other mask gives true; for example mask 1 with carType 3 gives true.
	/// </summary>
	private bool IsCrashPowerValid(int mask)
	{
		if (RaceManager.levelConfig.raceType != GameSettings.RaceType.Traffic)
		{
			return false;
		}
		if (mask == 0)
		{
			return false;
		}
		if (mask != 1)
		{
			return true;
		}
		return this.IsSmallCar();
	}

	protected override void FindStartLocation()
	{
		base.currentWaypointIndex = this.trafficInfo.wayPointIndex;
		base.targetWaypointIndex = base.currentWaypointIndex + 1;
		// Wraps to the first waypoint at the track end: with 10 waypoints, start index 9 targets
		// 0.
		if (base.targetWaypointIndex >= base.raceTrack.wayPointCount)
		{
			base.targetWaypointIndex = 0;
		}
	}

	protected override bool MoveNextWaypoint()
	{
		float sqrMagnitude = Vector3.SqrMagnitude(this.cachedTransform.position - base.targetWaypointPosition);
		bool result;
		// 25 is a squared distance, so the waypoint counts as reached within 5 units.
		if (sqrMagnitude <= 25f)
		{
			base.currentWaypointIndex = base.targetWaypointIndex;
			base.raceTrack.MoveNext(this);
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	protected override void UpdateCarControl()
	{
		if (base.isStopped)
		{
			this.isAccelerating = false;
			base.Steer(0f);
		}
		else
		{
			this.localTarget = this.cachedTransform.InverseTransformPoint(base.targetWaypointPosition);
			// Converts radians to degrees. A target with equal local x and z gives 45, a target
			// straight ahead gives 0.
			this.targetAngle = Mathf.Atan2(this.localTarget.x, this.localTarget.z) * 57.29578f;
			this.isAccelerating = true;
			this.hasControl = false;
			this.brakeInput = 0f;
			this.isBrakeLightOn = this.isBraking = !(this.localVelocity.z > 0f) || this.speed > this.maxSpeed;
			// Scales the angle by maxSteerAngle, so a target at the full steer angle gives a steer
			// value of 1.
			float angle = this.targetAngle / this.maxSteerAngle;
			base.Steer(angle);
			// When the car goes from moving backward to moving forward, it is held still with drag
			// 2, and RePowered runs one second later.
			if (this.localVelocity.z >= 0f && this.lastVelocityZ < 0f)
			{
				this.carRigidbody.drag = 2f;
				base.isStopped = true;
				base.Invoke("RePowered", 1f);
			}
			this.lastVelocityZ = this.localVelocity.z;
		}
	}

	protected void RePowered()
	{
		this.carRigidbody.drag = 0f;
		base.isStopped = false;
		// Resetting to 0 keeps the backward-to-forward check from firing again right away.
		this.lastVelocityZ = 0f;
	}

	public override void Update()
	{
		if (!this.isFrozen)
		{
			base.Update();
			if (this.statusPlane != null)
			{
				this.statusPlane.UpdatePlanePosition(base.raceMgr.raceCamera.cameraTransform.position);
			}
			this.lightBlinkTimer += Time.deltaTime;
			if (this.lightBlinkTimer > 0.3f)
			{
				// Every 0.3 seconds all lights swap between layers 15 and 31, chosen from the
				// first light's current layer, so lights[0] must be registered.
				bool flag = this.lights[0].layer != 15;
				for (int i = 0; i < this.lightCount; i++)
				{
					GameObject light = this.lights[i];
					int layer;
					if (flag)
					{
						layer = 15;
					}
					else
					{
						layer = 31;
					}
					light.layer = layer;
				}
				this.lightBlinkTimer = 0f;
			}
		}
	}

	public override void OnTargetWaypointChanged()
	{
		WayPointItem wayPoint = base.raceTrack.GetWayPoint(base.targetWaypointIndex);
		// Offsets the target along the waypoint's right vector. With widthLeft 10, offsetLeft 2,
		// laneSide 1 and laneOffset 0.5 this gives (10-2)*0.5 + 1*(10+2-4)*0.5 = 8 units.
		base.targetWaypointPosition = wayPoint.wayPoint.position + wayPoint.wayPoint.right * ((wayPoint.widthLeft - wayPoint.wayWidthOffsetLeft) * 0.5f + this.laneSide * (wayPoint.widthLeft + wayPoint.wayWidthOffsetLeft - 4f) * this.laneOffset);
	}

	public override void CheckFinish(int lap)
	{
		if (!base.raceTrack.raceFinished)
		{
			// While the race is still running, any completed lap hides the car and stops it.
			if (lap > 0)
			{
				this.kartRoot.SetActive(false);
				base.isStopped = true;
			}
		}
	}

	protected void ShowSlow()
	{
		base.raceMgr.StartSlowMotion(0.2f, 0.2f);
	}

	private void ShowDamageBody()
	{
		GameObject gameObject = Object.Instantiate(base.raceMgr.particleTrafficCarDamaged, this.cachedTransform.position, this.cachedTransform.rotation) as GameObject;
		gameObject.transform.parent = this.cachedTransform;
		// Moves the damage effect to the viewPoint's local position on this car.
		gameObject.transform.localPosition = this.particleTransform.localPosition;
		for (int i = 0; i < this.lightCount; i++)
		{
			this.lights[i].layer = 31;
		}
		if (this.statusPlane != null)
		{
			this.statusPlane.HideMySelf();
		}
		this.kartTransform.FindChild("Shadow").gameObject.layer = 31;
	}

	public override int StrikeByOther(WMCar other, Vector3 hitPoint, Vector3 hitForward)
	{
		// A crash power of 0 never damages. 1 damages only moving small cars, 2 damages any moving
		// car, and 3 damages even a stopped car but skips the slow motion. Returns 1 on damage,
		// otherwise 0.
		switch (other.carCrashPower)
		{
		case 0:
			break;
		case 1:
			if (!base.isStopped)
			{
				if (this.carType == 2 || this.carType == 3)
				{
					this.ShowDamageBody();
					base.DamagedByStrike(other);
					this.ShowSlow();
					return 1;
				}
			}
			break;
		case 2:
			if (!base.isStopped)
			{
				this.ShowDamageBody();
				base.DamagedByStrike(other);
				this.ShowSlow();
				return 1;
			}
			break;
		case 3:
			this.ShowDamageBody();
			base.DamagedByStrike(other);
			return 1;
		}
		return 0;
	}

	protected override void RecoverFromStrike()
	{
		this.kartRoot.SetActive(false);
	}

	public int CarType
	{
		get
		{
			return this.carType;
		}
	}

	public override void HandleLightFront(GameObject obj)
	{
		this.lights[this.lightCount++] = obj;
	}

	public override void HandleLightBack(GameObject obj)
	{
		this.lights[this.lightCount++] = obj;
	}
}
