/*
 * Drives a computer-controlled car that heads for randomly offset waypoint targets, swerves away
 * from cars it is about to meet, and sets its top speed from how far it is ahead of or behind the
 * player car. Setup turns the car's health into a 0–1 value, trafficsubtract, and derives every
 * distance and speed limit from it. Each UpdateCarControl works out the steering angle, reads the
 * brake flags from the current target, and then runs GlobleCheck. GlobleCheck rescans nearby cars
 * on a timer, and CalculateSteerFactor turns any predicted near miss into an extra steer that is
 * kept in needSteerFactor until the next scan.
 */
using System.Collections.Generic;
using UnityEngine;

public class WMCar_3:WMCar{

	float trafficmaxspeed;
	float drivethroughdist = 100;
	float speedoffsetPerMeter = 0.033333335f;
	float checksphereinterval = -100; 
	float brakebydistancemul_max;
	float maxspeed;
	float AVANTGRAD;
	float currentspeedoffset;
	int avoidSuspendCount;

	Vector3 estimateLocation = Vector3.zero;
	float driftControl;

	private Collider[] obs;
	public float listcollastindex ;
	private float checktimer ;
	private WMCar_2 targetBike;
	public float needSteerFactor;

	public float trafficsubtract = 75;
	public LayerMask carLayerMask = 1 << 16;
	public float avoidCheckRadius = 30;
	public float carCheckInterval = 0.3f;

	private float timer2;
	List<Transform> aMonsterBike = new List<Transform>();

	float cornerNearnessPower = 10;
	float faceDotLimit = 0.707f;
	public float maxApproachTime = 1;
	public float avoidSteer = 1;
	Vector3 avoidOffset = Vector3.zero;
	Vector3 avoidVelocity = Vector3.zero;

	public override void Setup(int roleid, VehicleInfo info, RaceManager manager, bool trace)
	{
		// calculate my trafficsubtract according my car's health
		trafficsubtract = Mathf.Clamp01((info.mytraffic.currenthealth - 50) *0.02f);
		base.Setup(roleid, info, manager, trace);
		trafficmaxspeed = info.mytraffic.destroyspeed;

		// Worked numbers for health 75, so trafficsubtract 0.5: drivethroughdist 45,
		// checksphereinterval -55, brakebydistancemul_max 3, maxspeed 35 and AVANTGRAD 40.
		drivethroughdist = 70 - 50 * trafficsubtract;
		checksphereinterval = drivethroughdist - 100;
		brakebydistancemul_max = 2f + trafficsubtract * 2f;
		maxspeed = 25 + 20 * trafficsubtract;
		AVANTGRAD = maxspeed + 5;
	}
	public override void OnTargetWaypointChanged()
	{
		WayPointItem wp = currentRaceWay.GetWayPoint(lowestargetwaypoint);
		target_location = wp.pos.position;
		// The lateral offset is biased to one side by the sign of steerBias. For example, with
		// trafficsubtract 0 and a positive bias the range is [-0.5*minSteerFactor, 0], so the
		// target moves only toward -right.
		if(wp.steerBias>0)
		{
			target_location += wp.pos.right * Random.Range(-wp.minSteerFactor * 0.5f *(1- trafficsubtract),wp.maxSteerFactor*0.3f*trafficsubtract);
		}
		else
		{
			target_location += wp.pos.right * Random.Range(-wp.minSteerFactor*0.3f*trafficsubtract,wp.maxSteerFactor * 0.5f *(1 - trafficsubtract));
		}
	}

	protected override void UpdateCarControl()
    {
        
		relativeTarget = myTransform.InverseTransformPoint(target_location);
		targetAngle = Mathf.Atan2(relativeTarget.x, relativeTarget.z) * Mathf.Rad2Deg;
		
		isAccelerating = true;
		isDrifting = false;
		nitroBoost = 0;
		isBraking = false;

		// This value is not clamped, so a target far off to the side can give a steer factor
		// outside -1..1.
		float steerFactor = targetAngle / StraightLevel;
		isHandBraking = false;

		if(lowestTarget.brakeSpeed > 0 && speed > lowestTarget.brakeSpeed)
			isBraking = true;

		if(lowestTarget.handBrakeSpeed > 0 && speed > lowestTarget.handBrakeSpeed)
			isHandBraking = true;

		// While avoidSuspendCount is positive, avoidance is skipped and the last needSteerFactor
		// is not added.
		if(avoidSuspendCount > 0)
		{
			Steer(steerFactor);
		}
		else
		{
			GlobleCheck();
			Steer(steerFactor + needSteerFactor);
		}

		// control the speed by the distance to the player
		float distToPlayer = currentRaceInfo.mydistance - input.playerCar.currentRaceInfo.mydistance;
		// A positive distance means this car is ahead of the player. With drivethroughdist 45 and
		// a lead of 90, the offset is 1 + 45*0.0333 = 2.5 and the limit is trafficmaxspeed+75.
		// Leads of 200 or more hit the cap of 3. Falling more than 55 behind gives
		// trafficmaxspeed-20.
		if(distToPlayer > drivethroughdist)
		{
			currentspeedoffset = 1 + (distToPlayer - drivethroughdist) * speedoffsetPerMeter;
			if(currentspeedoffset > brakebydistancemul_max)
				currentspeedoffset = brakebydistancemul_max;
			targetMaxSpeed = trafficmaxspeed + 30 * currentspeedoffset;
		}
		else if(distToPlayer < checksphereinterval)
		{
			currentspeedoffset = 0;
			targetMaxSpeed = trafficmaxspeed - 20;
		}
		else if(currentspeedoffset != 1)
		{
			currentspeedoffset = 1;
			targetMaxSpeed = trafficmaxspeed;
		}
	}

	public override void Reset(Quaternion aQuaternion, Vector3 myTransform)
	{
		base.Reset(aQuaternion, myTransform);
		needSteerFactor = 0;
	}

	public override void OnRaceFinished()
	{
		currentRaceInfo.ForceFinished(currentRaceWay.totalDistance);
		carDisplay.SetActive(false);
	}


	public override void EatAProp(RaceConst.PropItemType angrycomfigure)
	{
		HadBonusItem = true;
		if(angrycomfigure == RaceConst.PropItemType.NITRO){
			FixupARandomProperty(2);
		}else{
			FixupARandomProperty(PropPointManager.QueryRandomProperty());
		}
		FireRandomProperty();
	}

	/// <summary>
	/// Only the last contact whose own collider is named "Collider" is inspected; the loop stops
	/// there whether or not the other object is on layer 27.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		for(int i=collision.contacts.Length-1;i>=0;--i)
		{
			if(collision.contacts[i].thisCollider.name.Equals("Collider"))
			{
				GameObject ob = collision.contacts[i].otherCollider.gameObject;
				int layerindex = ob.layer;
				if(layerindex == 27){
					ob.rigidbody.drag = 1;

				}
				break;
			}
		}
	}



	void GlobleCheck()
	{
		checktimer -= Time.deltaTime;
		// The refresh fires below 0.1 rather than 0, so with the default 0.3 s interval the scan
		// repeats about every 0.2 s. The timer starts at 0, so the first call scans at once.
		if(checktimer < 0.1f)
		{
			checktimer = carCheckInterval;
			
			UpdateCurrentCollitionList();
			needSteerFactor = CalculateSteerFactor();
		}
	}

	/// <summary>
	/// A car made of several colliders is counted once, because each hit collider is mapped to its
	/// grandparent transform and duplicates are skipped. listcollastindex ends up holding the count
	/// of distinct cars.
	/// </summary>
	void UpdateCurrentCollitionList()
	{
		obs = Physics.OverlapSphere (myTransform.position, avoidCheckRadius, carLayerMask);
		listcollastindex = obs.Length;
		aMonsterBike.Clear ();

		for(int i = 0; i < obs.Length; i++)
		{
			if(!aMonsterBike.Contains(obs[i].transform.parent.parent))
				aMonsterBike.Add(obs[i].transform.parent.parent);
		}
		
		listcollastindex = aMonsterBike.Count;
	}

	/// <summary>
	/// From the scanned cars it picks the one whose predicted closest approach comes soonest within
	/// [0, maxApproachTime) with a gap under 2. If that car faces the opposite way (dot below
	/// -0.707), it steers away from that car's predicted position. If it faces the same way (dot
	/// above 0.707), it steers away from the car's current position. Crossing angles and no threat
	/// both give 0.
	/// </summary>
	protected float CalculateSteerFactor()
	{
		float steerfactor = 0;
		targetBike = null;
		
		float closestTime2 = maxApproachTime;
		Vector3 positionA2 = Vector3.zero;
		Vector3 positionO2 = Vector3.zero;
		
		WMCar_2 bike;
		
		foreach(Transform t in this.aMonsterBike)
		{
			bike = t.GetComponent<WMCar_2>();
			
			float time = PredictNearestApproachTime(bike);
			if(( time >= 0) && (time < closestTime2) )
			{
				Vector3 temppositionA2 = Vector3.zero;
				Vector3 temppositionO2 = Vector3.zero;
				
				float distWhenClosest = ComputeNearestApproachPositions(bike, time, ref temppositionA2, ref temppositionO2);
				if(distWhenClosest < 2)
				{
					closestTime2 = time;
					
					targetBike = bike;
					positionA2 = temppositionA2;
					positionO2 = temppositionO2;
				}
			}
		}

		if(targetBike == null)
			return 0;

			
		float frontAngle2 = Vector3.Dot(myTransform.forward, targetBike.myTransform.forward);
		if(frontAngle2 < -faceDotLimit){
			// avant strike, avoid
			// check left or right
			Vector3  sss = positionO2 - myTransform.position;
			float sss2 = Vector3.Dot(sss, myTransform.right);

			float avenssteerfactor = 0;
			if(sss2 > 0){
				avenssteerfactor = -avoidSteer;
			}else{
				avenssteerfactor = avoidSteer;
			}
			steerfactor = avenssteerfactor;
		}else if(frontAngle2 > faceDotLimit){
			// other car overtrip me
			Vector3  sss = targetBike.myTransform.position - myTransform.position;
			float sss2 = Vector3.Dot(sss, myTransform.right);

			float avenssteerfactor = 0;
			if(sss2 > 0){
				avenssteerfactor = -avoidSteer;
			}else{
				avenssteerfactor = avoidSteer;
			}
			steerfactor = avenssteerfactor;
		}

		return steerfactor;
	}




	/// <summary>
	/// Gives the time of closest approach, dot(v, s)/|v|², where v is the relative velocity and s
	/// is this car's position minus the other's. Example: this car is still at the origin and the
	/// other is at z=10 moving at z=-5, giving 10/5 = 2 s. Cars that are moving apart give a
	/// negative time. Equal velocities return 0, which still passes the time &gt;= 0 test.
	/// </summary>
	public float	PredictNearestApproachTime(WMCar_2 otherBike)
	{
		Vector3 velocityA = velocity;
		Vector3 velocityO = otherBike.velocity;
		
		Vector3 velocityComparison = velocityO - velocityA;
		float speedComparison = velocityComparison.magnitude;
		
		if (speedComparison == 0)
			return 0;
		
		Vector3 normalizedVelocityComparison = velocityComparison / speedComparison;
		Vector3 separation = myTransform.position - otherBike.myTransform.position;
		
		float projectedSeparation = Vector3.Dot(normalizedVelocityComparison, separation);
		
		float time = projectedSeparation / speedComparison;
		
		return time;
	}

	protected float	ComputeNearestApproachPositions(WMCar_2 other, float time, ref Vector3 posA, ref Vector3 posO)
	{
		return ComputeNearestApproachPositions(other, time, ref posA, ref posO, realSpeed, myTransform.forward);
	}


	/// <summary>
	/// The positions are pushed along each car's forward at realSpeed, not along the velocity used
	/// for the time. The result is the distance between the two predicted points, and both points
	/// are returned through the ref arguments.
	/// </summary>
	protected float	ComputeNearestApproachPositions(WMCar_2 other, float time, ref Vector3 posA, ref Vector3 posO, float speedA, Vector3 directionA)
	{
		Vector3 displacementA = directionA * speedA * time;
		Vector3 displacementO = other.myTransform.forward * other.realSpeed * time;
		
		posA = myTransform.position + displacementA;
		posO = other.myTransform.position + displacementO;
		

		float d = Vector3.Distance(posA, posO);

		return d;
	}
}
