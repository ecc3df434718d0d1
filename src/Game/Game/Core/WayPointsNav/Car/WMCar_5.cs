/*
 * Tracks a car's progress along a RaceWay each frame by fetching the current target waypoint and
 * the one after it, and expressing the car's position in each waypoint's local frame. From these
 * it derives nearDistance, then advances or rolls back the two waypoint indices. Near the waypoint
 * at index rwCount, a change in the sign of the local z is reported through CheckFinish.
 * SetupRaceWay must run before Update, since UpdateWayPoints reads currentRaceWay. A strike
 * disables the car, throws it with rigidbody velocities and schedules RecoverFromStrike one second
 * later.
 */
using UnityEngine;

public class WMCar_5:WMCar_2{

	protected RaceManager input;
	protected RaceWay currentRaceWay;
	protected bool checkPrevWaypoint;
	
	public int targetwaypoint;
	public int lowestargetwaypoint;
	public Vector3 localRelativeTarget ;
	public Vector3 lowestRelativeTaget;
	public WayPointItem currentTarget;
	public WayPointItem lowestTarget;
	public Vector3 lastW2T;
	public Vector3 thisW2T;
	public float closeToTargetAmount;
	public Vector3 currentHead;
	public bool closeToTarget;
	public float nearDistance;
	
	public bool needDodge;

	public void SetupRaceWay(RaceWay wm)
	{
		currentRaceWay = wm;
		InitialWayPoints ();
	}

	public override void Reset(Quaternion aquaternion, Vector3 mytransform)
	{
		base.Reset(aquaternion, mytransform);
		InitialWayPoints();

		// DamagedByStrike disables the car and moves its model to layer 4, so this undoes both.
		if(!enabled)
		{
			enabled = true;
			carModel.layer = 14;
		}
	}

    public override void Update()
    {
        base.Update();

        UpdateWayPoints();
	}

	void InitialWayPoints()
	{
		FindStartLocation();
		// Seeds z = -1, so if the first sample near waypoint rwCount has z >= 0, it counts as a
		// forward crossing.
		thisW2T = Vector3.back;
		UpdateWayPoints();
		OnTargetWaypointChanged ();
	}

	protected virtual void FindStartLocation()
	{
		targetwaypoint = 0;
		lowestargetwaypoint = 1;
	}

	public virtual void OnTargetWaypointChanged()
	{
	}

	public virtual void OnEndOfTheWay()
	{
		carDisplay.SetActive(false);
	}
	
	public virtual void CheckFinish(int value)
	{
		
	}

	void UpdateWayPoints()
	{
		// 这是当前需要到达的waypoint
		currentTarget = currentRaceWay.GetWayPoint( targetwaypoint );
		// Local space of the waypoint, so z is the distance along that waypoint's forward axis.
		localRelativeTarget = currentTarget.pos.InverseTransformPoint(myTransform.position);
		
		// next waypoint
		lowestTarget = currentRaceWay.GetWayPoint( lowestargetwaypoint );
		lowestRelativeTaget = lowestTarget.pos.InverseTransformPoint(myTransform.position);
		
		// For example, z = -3 with len = 20 gives nearDistance = 17.
		if( currentRaceWay.CalculateCurrentDistanceByCurrentWaypoint( this ) )
			nearDistance = localRelativeTarget.z + currentTarget.len;
		else
			nearDistance = lowestRelativeTaget.z + lowestTarget.len;
		
		closeToTargetAmount = Vector3.Dot(currentTarget.pos.forward, myTransform.forward);
		
		// After an advance, the finish and rollback checks are skipped for this frame.
		if( MoveNextWaypoint() )
			return;

		if( targetwaypoint == currentRaceWay.rwCount || lowestargetwaypoint == currentRaceWay.rwCount)
		{
			lastW2T = thisW2T;
			if(targetwaypoint == currentRaceWay.rwCount){
				thisW2T = localRelativeTarget;
			}else{
				thisW2T = lowestRelativeTaget;
			}
			// A z of 10000 marks that the last frame was not near waypoint rwCount, so no crossing
			// is judged across that gap.
			if(lastW2T.z != 10000){
				// A z going from negative to non-negative reports +1, and the reverse reports -1.
				if(lastW2T.z < 0 && thisW2T.z >= 0)
				{
					CheckFinish(1);
				}else if(lastW2T.z >= 0 && thisW2T.z < 0){
					CheckFinish(-1);
				}
			}
		}else{
			thisW2T.z = 10000;
		}
		
		if(checkPrevWaypoint)
			CheckCloseWayPoint();
	}

	/**
	 * @return : true for next waypoint
	 */
	protected virtual bool MoveNextWaypoint()
	{
		// The radius depends on which side of the current target the car is on. For example,
		// minSteerFactor = 4 advances once the squared distance is 16 or less. Only targetwaypoint
		// is changed here.
		float len = (localRelativeTarget.x < 0) ? lowestTarget.minSteerFactor : lowestTarget.maxSteerFactor;
		if ( lowestRelativeTaget.sqrMagnitude <= len*len)
		{
			targetwaypoint = lowestargetwaypoint;
			currentRaceWay.MoveNext(this);
			return true;
		}
		return false;
	}

	private void CheckCloseWayPoint()
	{
		int prevwp = currentRaceWay.GetPrevWaypoint(this);
		WayPointItem prevTarget = currentRaceWay.GetWayPoint( prevwp );
		// The car's position in the previous waypoint's frame, shifted by that waypoint's len
		// unless its index is 0.
		Vector3 position = prevTarget.pos.InverseTransformPoint(myTransform.position);
		if(prevwp != 0)
			position.z += prevTarget.len;

		float posZ = position.z;
		float currentTargetLen = currentTarget.len;
		float side = (position.x < 0) ? currentTarget.minSteerFactor : currentTarget.maxSteerFactor;
		
		// With len = 20 and side = 5, the target rolls back one waypoint when posZ < 15.
		if(posZ < (currentTargetLen - side*1f))
		{
			lowestargetwaypoint = targetwaypoint;
			targetwaypoint = prevwp;
		}
	}

	public int currentTargetWayPoint {
		get {
			return targetwaypoint;
		}
	}

	public int currentLowestTargetWayPoint {
		get {
			return lowestargetwaypoint;
		}
	}

	// 其他脚本对同一成员的叫法
	protected RaceManager raceMgr { get { return input; } }
	protected RaceWay raceTrack { get { return currentRaceWay; } }
	protected int currentWaypointIndex { get { return targetwaypoint; } set { targetwaypoint = value; } }
	protected int targetWaypointIndex { get { return lowestargetwaypoint; } set { lowestargetwaypoint = value; } }
	public int wayPoint { get { return targetwaypoint; } }
	public int closestWayPoint { get { return targetwaypoint; } }
	public int targetWayPoint { get { return lowestargetwaypoint; } set { lowestargetwaypoint = value; } }
	public Vector3 localPos { get { return localRelativeTarget; } }
	public float currentDistance { get { return nearDistance; } }
	protected float relativeT { get { return nearDistance; } }
	public bool isActive { get { return enabled; } }

	public virtual int StrikeByOther(WMCar bb, Vector3 normal, Vector3 dir)
	{
		Debug.Log ("StrikeByOther:" + bb.healthLevel + "," + normal + "," + dir);
		return 0;
	}

	protected virtual void DamagedByStrike(WMCar bb)
	{
		// Disabling stops Update, so no waypoint tracking runs while the car is flying.
		enabled = false;
		FlyAwayByStrike(bb);
		// RecoverFromStrike is called by name, one second later.
		Invoke("RecoverFromStrike", 1);
	}

	protected virtual void RecoverFromStrike()
	{
		Debug.Log ("RecoverFromStrike");
    }

	protected void FlyAwayByStrike(WMCar bb)
	{
		carRigidbody.angularDrag = 0;
		carRigidbody.drag = 0;
		
		carRigidbody.maxAngularVelocity = 100;

		
		Vector3 forward = input.cameraController.cameraTransform.forward;
		forward.y = 0;
		
		Vector3 strikerlocation = bb.myTransform.InverseTransformPoint(myTransform.position);
		
		
		
		// A striker with healthLevel 3 throws harder.
		Vector3 flyspeed = bb.healthLevel != 3 ? RaceConst.flySpeed : RaceConst.flySpeedStrong;
		// The velocity combines a lift, a push along the flattened camera forward scaled by the
		// striker's speed, and a sideways push whose sign depends on which side of the striker the
		// car is on.
		carRigidbody.velocity = Vector3.up * flyspeed.y + forward * bb.speed * flyspeed.z + input.cameraController.cameraTransform.right * flyspeed.x * (strikerlocation.x > 0 ? 1 : -1);
		carRigidbody.angularVelocity = new Vector3(-10, 10, -10);
		
		carModel.layer = 4;
	}

}
