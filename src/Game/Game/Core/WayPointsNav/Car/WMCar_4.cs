/*
 * Drives the player's car from UserControlInput: throttle, steering and drift input, plus a small
 * pull toward the current waypoint. It also scores drifts, handles contact effects (sparks, crash
 * sounds, barricade hits, ramming oncoming traffic, shield display) and recovers a crashed or
 * stuck car by placing it at its current waypoint with a flashing ghost period. Setup builds the
 * skidmark emitters, the impact fire and the camera point, and isDriftingStarted, StrikeCar and
 * LateUpdate read these objects. Once the race finishes, OnRaceFinished hands the car to the base
 * AI through auto-drive.
 */
using UnityEngine;

public class WMCar_4:WMCar{

	public UserControlInput sinput;

    /// <summary>
    /// These are local offsets for the spark display and impact fire, chosen left or right by the
    /// sign of the contact's local x.
    /// </summary>
    static Vector3 LeftArrowMonsterPos = new Vector3(-1.2f, 0.5f, 1); 
    static Vector3 RightArrowMonsterPos = new Vector3(1.2f, 0.5f, 1);
    static Vector3 LeftArrowSafePos = new Vector3(-0.6f, 0.4f, 2.4f);
    static Vector3 RightArrowSafePos = new Vector3(0.6f, 0.4f, 2.4f);
    
	private float lastdriftupdatetime ;
	float cybikesteer ;
	ParticleEmitter[]  skidmarks ;
	GameObject  impactFire ;
	
	public Transform  cameraPoint ;
	
	bool driftOutLongTime ;
	Vector3 preview_location = Vector3.zero;
	float driftDistance ;
	int driftFactor ;
	float collisiontimer ;
	
	TCar ramTrafficBike ;
	float collisiontimepass;
	Vector3 collisionLocation ;

	/// <summary>
	/// Because this field is static, the flash counter is shared by every WMCar_4 instance.
	/// </summary>
	static int flashvar ;
	

	MeshRenderer[] meshs;
	float nitroStartline;

	private float disableaauto = 7;

	bool isAutoDrive;
	bool isTeleporting;
	bool isFixupDefaultNitro;
	bool isFixupDefaultMagnet;
	float driftInterval;
	float steerFactorFine;

	// 其他脚本对同一成员的叫法
	public UserControlInput uiBase { get { return sinput; } set { sinput = value; } }
	public Transform cameraPosition { get { return cameraPoint; } }
	public Transform followPoint { get { return cameraPoint; } }
	SoundController skidmarkPlayer { get { return soundController; } set { soundController = value; } }
	Eq_ShieldPlane shieldPlane { get { return equipment as Eq_ShieldPlane; } }

	public override void Setup(int roleid,VehicleInfo info, RaceManager manager, bool trace)
	{	

		base.Setup(roleid, info, manager, trace);
		checkPrevWaypoint = true;

        EquipBalkMask();
        SetupSkidmarks();
        SetupCrashFire();
        SetupEatNitro();
        SetupEatCoin();
        SetupMagnentParticle();
        SetupEatRandomProp();
        SetupStockedProps();
        RaceConst.Setup(info);

		SetupCameraPoint();

        SetupImpactFire();

		if (RaceManager.levelConfig.modeType == 4)
			SetupShieldMask();
		// 头顶的方向标示
        SetupHeadBox();

		sparkDisplay.SetActive(true);
		
		// This assignment must come before the isDriftingStarted write below, because the setter
		// loops over skidmarks.
		skidmarks = sparkDisplay.GetComponentsInChildren<ParticleEmitter> ();
		
		isDriftingStarted = false;
	}

    void SetupImpactFire()
    {
        GameObject go = Object.Instantiate(input.particleImpactFire) as GameObject;
        go.transform.parent = carTransform;
        go.transform.localEulerAngles = new Vector3(0, 180f, 0);
        impactFire = go;
    }

	/// <summary>
	/// This flag really drives the spark emitters. The getter reads only the first emitter, so
	/// skidmarks must be non-empty. Setting it true also reactivates sparkDisplay if Reset hid it.
	/// </summary>
	bool isDriftingStarted
	{
		get{
			return skidmarks[0].emit;
		}
		set{
			if(value && !sparkDisplay.activeSelf)
				sparkDisplay.SetActive(true);

			for( int i = 0; i < skidmarks.Length; i ++ )
			{
				skidmarks[i].emit = value;
			}
		}
	}
	
	public override void	 Reset(Quaternion aQuaternion, Vector3 myTransform)
	{
		base.Reset(aQuaternion, myTransform);
        EnableAutoDrive(false);

        disableaauto = 7;
		HideDangrousSign();
		sparkDisplay.SetActive(false);
		isDriftingStarted = false;
		ResetStockedProps();
		StopFlashCar();
        ShowShieldMask(false);
		HideBrakingSmoke();
		
		StopImpactFire();
	}

	
	// Camera look this point
	private void SetupCameraPoint()
	{
		cameraPoint = new GameObject ("cameraPoint").transform;
		cameraPoint.parent = carTransform;
		// The camera target sits on the car's centre line at 30% of the centre of mass's forward
		// offset.
		cameraPoint.localPosition = new Vector3 (0, 0, centerOfMass.z * 0.3f);
		cameraPoint.localEulerAngles = Vector3.zero;
	}


	private void EquipBalkMask(){
		// When present, the mask effect becomes the car's SoundController through the
		// skidmarkPlayer alias and is pinned to the camera controller's origin.
		if(input.effect_skidmarkbalkmask != null){
			input.effect_skidmarkbalkmask.Setup(input.skidmarkobj,this);
			skidmarkPlayer = input.effect_skidmarkbalkmask;
			input.effect_skidmarkbalkmask.transform.parent = input.cameraController.transform;

			input.effect_skidmarkbalkmask.transform.localPosition = Vector3.zero;
		}

	}
	


	void LateUpdate ()
	{
		lastdriftupdatetime += Time.deltaTime;

		if(isDriftingStarted)
		{
			// Sparks stop below speed 60, or when no "Collider" contact has refreshed
			// lastdriftupdatetime (OnCollisionStay/OnCollisionEnter) for 0.5 s.
			if(speed < 60 || lastdriftupdatetime > 0.5f)
				isDriftingStarted = false;
		}

	
		if (isDrifting) {
			// driftOutLongTime holds the previous frame's isDrifting, so distance is added only
			// from the second drift frame on. This stops a stale preview_location from counting.
			if(driftOutLongTime)
			{
                driftDistance += Vector3.Magnitude(myTransform.position - preview_location) * RaceConst.distanceMul;
				UpdateDriftScoreFactor();
				input.raceUI.ShowDriftNum((int)driftDistance, driftFactor);
			}
			preview_location = myTransform.position;
		} else
			driftingTime += Time.deltaTime;
		driftOutLongTime = isDrifting;

        UpdateStockedProps();
		
		// coins timer
		if (isEatCoin > 0) {
			isEatCoin -= Time.deltaTime;
			if (isEatCoin <= 0)
				EatACoinEnd ();
		}
	}

	protected void UpdateDriftScoreFactor()
	{
		// Example: a 75 m drift gives factor 2, and anything from 100 m gives 3.
		if (driftDistance >= 100)
			driftFactor = 3;
		else if (driftDistance >= 50)
			driftFactor = 2;
		else
			driftFactor = 1;
	}

	protected void OnAddDriftScore(GameObject go, float score)
	{
		currentRaceInfo.crmypoints += score;
	}

	protected override void OnDriftStateChanged()
	{
		if(isDrifting){
			driftDistance = 0;
			driftFactor = 1;

		}else{
			// Drifts shorter than 10 score nothing. For car index 0 the score is distance times
			// factor (120 gives 360); other cars get the raw distance. The callback passed to
			// HideDriftNum adds the score.
			if(driftDistance >= 10)
			{
				float score = driftDistance  * driftFactor;
				if(carindex != 0)
					score = driftDistance;
				input.raceUI.HideDriftNum(OnAddDriftScore, carindex, (int)score);
			}else
				input.raceUI.HideDriftNum(null, carindex, 0);
		}
	}

	protected void StrikeATrafficCar()
	{
		// This runs 0.1 s after a ram. It counts only if speed dropped by at least 10 since the
		// hit (120 to 105 passes) and more than 3 real seconds have passed since the last counted
		// ram; realtimeSinceStartup ignores timeScale.
		if ((collisiontimepass - speed) < 10f || (Time.realtimeSinceStartup - collisiontimer) < 3 )
		{
			return;
		}

		StrikeCar(ramTrafficBike, Vector3.zero, Vector3.zero);

        if (RaceManager.levelConfig.modeType == 4)
        {
            ShowShield(ramTrafficBike);
        }

		ramTrafficBike = null;
		collisiontimer = Time.realtimeSinceStartup;
	}

	public override int StrikeCar(WMCar_5 bb, Vector3 strikePoint, Vector3 strikeVector)
	{
		int a = base.StrikeCar (bb, strikePoint, strikeVector);

		// The impact fire appears only when the base strike returns a positive value and
		// healthLevel is below 3. CancelInvoke restarts the 0.7 s hide timer on repeated hits.
		if(a > 0 && healthLevel < 3)
		{
			Vector3 result = myTransform.InverseTransformPoint(bb.carTransform.position);
			impactFire.transform.localPosition = result.x > 0 ? RightArrowSafePos : LeftArrowSafePos;
			
			CancelInvoke("StopImpactFire");
			impactFire.SetActive(true);
			Invoke("StopImpactFire", 0.7f);
		}


		return a;
	}

    protected void StopImpactFire()
    {
        impactFire.SetActive(false);
    }

	void OnCollisionEnter(Collision collision) {
		for(int i=collision.contacts.Length-1;i>=0;--i)
		{
			if(collision.contacts[i].thisCollider.name.Equals("Collider")){
				// The contact point is taken in car space so its x sign picks the spark side
				// further down.
				Vector3 rrrr = myTransform.InverseTransformPoint(collision.contacts[i].point);


				GameObject ob = collision.contacts[i].otherCollider.gameObject;
				int layerindex = ob.layer;
				if(isDrifting){
					if(layerindex == 21 || layerindex == 16 || layerindex == 14){
						StopDrift(1 , 1);
					}
				}



				// Contacts on layers 10 and 11 skip all effects below, though drift stopping above
				// still applies.
				if(layerindex != 11 && layerindex != 10){
					if(layerindex == 27){
						// car in barricades
						BarricadeManager.instance.Strike(System.Convert.ToInt32(ob.name));
					}

                    if (skidmarkPlayer != null && layerindex != 21)
                    {
                        // The volume factor grows with impact speed and how head-on the hit is,
                        // then maps into 0.5..1. Example: relative speed 10 gives 0.8, a head-on
                        // normal keeps it at 0.8, and the result is 0.4+0.5 = 0.9.
                        float audioFactor = Mathf.Clamp01(collision.relativeVelocity.magnitude * 0.08f);
                        audioFactor *= Mathf.Clamp01(0.3f + Mathf.Abs(Vector3.Dot(collision.relativeVelocity.normalized, collision.contacts[0].normal)));
                        audioFactor = audioFactor * 0.5f + 0.5f;
                        skidmarkPlayer.PlayCrash(layerindex, audioFactor);
                    }

					// A ram counts only at speed 100 or more against an enabled traffic car facing
					// away from this car's forward (dot below 0). The strike itself is deferred so
					// StrikeATrafficCar can compare speeds.
					if(ob.layer == 16 && canStrikeTraffic)
					{
						if(speed >= 100)
						{
							ramTrafficBike = ob.transform.parent.parent.GetComponent<TCar>();
							if(ramTrafficBike.enabled && Vector3.Dot(myTransform.forward, ramTrafficBike.myTransform.forward) < 0)
							{
								collisiontimepass = speed;
								collisionLocation = velocity;
								Invoke("StrikeATrafficCar", 0.1f);
							}
						}
						else if (RaceManager.levelConfig.modeType == 2)
						{
							input.raceUI.ShowStatusText(i18n.GetString(171));
						}
					}
					
					
					// Sparks show only when moving forward faster than 60, and the timestamp reset
					// keeps LateUpdate from cutting them off at once.
					if(localVelocity.z > 0 && speed > 60)
					{
						sparkDisplay.transform.localPosition = rrrr.x > 0 ? RightArrowMonsterPos : LeftArrowMonsterPos;
						isDriftingStarted = true;
						lastdriftupdatetime = 0;
					}
				}
				
				break;
			}
		}
	}



    private void ShowShield(TCar bb)
    {
        // With shield level 3 or lower the hit shows the danger sign and starts the ghost flash.
        // Above that the shield mask absorbs it and the break animation plays after 1 s.
        if (currentRaceInfo.shieldlevel <= 3)
        {
            ShowDangrous(true);
            FlashCar();

            Invoke("RecoverFromStrike", 1);
        }
        else
        {
            ShowShieldMask(true);
            Invoke("ShowShieldAnimation", 1f);
			input.raceUI.ShowStatusText(i18n.GetString(173));
        }
    }

    protected void ShowShieldAnimation()
    {
        skidmarkPlayer.PlayToolSound(SoundController.SoundType.AUDIO_SHIELDBREAK);
        shieldPlane.PlayAnimation(true);
        // The animation runs for 0.5 s, and recovery is triggered in the same step.
        RecoverFromStrike();

        Invoke("StopShieldAnimation", 0.5f);
    }

    protected void StopShieldAnimation()
    {
        shieldPlane.PlayAnimation(false);
    }

    protected override void RecoverFromStrike()
    {
        if (!IsStrikeToDeath())
        {
            ShowDangrous(false);
        }
    }
	
	
	public void RecoverFromDeath()
	{
            // The time scale is put back to normal before the car is repositioned.
            Time.timeScale = 1.0f;
		ShowDangrous(false);
		RecoverFromCrashed();
	}

	protected void ShowDangrous(bool b)
	{
        input.raceUI.ShowDangrous(b);
	}

	void HideDangrousSign()
	{
        input.raceUI.ShowDangrous(false);
	}


	
	
	void OnCollisionStay(Collision collision) {
		for(int i=collision.contacts.Length-1;i>=0;--i)
		{
			if(collision.contacts[i].thisCollider.name.Equals("Collider")){
				lastdriftupdatetime = 0;
				break;
			}
		}
	}
	
	void OnCollisionExit (Collision collision)
	{
		for (int i = collision.contacts.Length - 1; i >= 0; --i)
		{
			if (collision.contacts [i].thisCollider.name.Equals ("Collider"))
			{
				if (isDriftingStarted)
				{
					isDriftingStarted = false;
				}
				break;
			}
		}
	}

	public void EnableAutoDrive(bool enableAutoDrive)
	{
		isAutoDrive = enableAutoDrive;

		// Turning auto-drive on caps speed at 20, disables this behaviour, adds drag and turns off
		// gravity. Turning it off changes only the flag and the speed limit.
		targetMaxSpeed = enableAutoDrive ? 20 : currentRaceInfo.vehicleInfo.mytraffic.destroyspeed;
		if(enableAutoDrive){
			enabled = false;
			
			// add some drag
			carRigidbody.drag = 2;
			carRigidbody.useGravity = false;
			ShowBrakingSmoke();

		}
	}

	#region implemented abstract members of WMCar

	public override void OnRaceFinished()
	{
		// A drift still running at the finish is banked directly, without the UI callback, before
		// being stopped.
		if(isDrifting)
		{
			if(driftDistance >= 10)
			{
				OnAddDriftScore(null, driftDistance * driftFactor);
			}
			StopDrift(0, 0);
		}
		EnableAutoDrive(true);
	}

	protected override void OnBodyDead()
	{
		input.Finished(2);
	}

    public override void CheckFinish(int value)
	{
		// Laps stop being counted once the race is marked finished.
		if(currentRaceInfo.FinishedRace) return;
		RaceRegister.LapStatus result = currentRaceInfo.CheckFinished (value);
		if (result == RaceRegister.LapStatus.Finished) {
			input.Finished(0);
		} else if (result == RaceRegister.LapStatus.NewLap) {
			input.NewLap(currentRaceInfo.crnewlapindex);
		}

	}


	protected override bool IsCarCrashed()
	{
		
		// Euler angles lie in 0..360, so 340 (a 20° lean) counts as upright, while anything past
		// 70 on x or z counts as tipped.
		if ((myTransform.localEulerAngles.z > 70 && myTransform.localEulerAngles.z < 320) || 
		    (myTransform.localEulerAngles.x > 70 && myTransform.localEulerAngles.x < 320) )		    
		{
			crashedTime += Time.deltaTime;
		}else{
			crashedTime = 0;
		}
		
		
		
		// Recovery happens once the car has been tipped for more than 2 s, or when no collision is
		// pending and 2 s have passed since the last recovery.
		if (( (((!mayhaveAVANTcolloision && (Time.time > lastCrashedTime + 2f)) || crashedTime > 2)))) {
			RecoverFromCrashed ();
			return true;
		}
		return false;
	}

	#endregion

	public override bool NeedReset() {
		if(disableaauto > 0)
			disableaauto -= Time.deltaTime;	

		// disableaauto is a 7 s grace period, restarted by Reset and RecoverFromCrashed. After it
		// ends, a reset is asked for when the car rolls backward or drops below 20, unless it is
		// teleporting or auto-driving.
		return !isTeleporting && !isAutoDrive && (localVelocity.z < 0 || speed < 20) && disableaauto <= 0;
	}

	protected override void DamagedByStrike(WMCar bb)
	{
        ShowDangrous(true);
		RecoverFromCrashed();
		Invoke("HideDangrous", 1f);
	}

	protected void HideDangrous()
	{
        ShowDangrous(false);
	}
	
	public override void RecoverFromCrashed()
	{
		disableaauto = 7;
		// The body stays kinematic while it is moved, so physics does not fight the teleport.
		carRigidbody.isKinematic = true;
		
		
		float diff = currentRaceInfo.lapDistance - currentRaceWay.GetWaypointDistance(currentTarget);
		
		myTransform.position = currentTarget.pos.position;
		// looking for the landing point
		for(int i = 1; i < 10; i ++)
		{
			Vector3 pos = currentTarget.pos.position + currentTarget.pos.forward  * diff / i + Vector3.up * 3;
			RaycastHit hit;
			if (Physics.Raycast(pos, - Vector3.up, out hit, 100, 2048))
			{
				myTransform.position = hit.point;
				break;
			}
		}



		myTransform.rotation = currentTarget.pos.rotation;
				
		crashedTime = 0;
		// Angular velocity is capped at zero and is not restored here.
		carRigidbody.maxAngularVelocity = 0;
		carRigidbody.isKinematic = false;


		carRigidbody.velocity = Vector3.zero;
		carRigidbody.angularVelocity = Vector3.zero;
		
		
		lastCrashedTime = Time.time;

		#region setting invincible

		FlashCar();

		#endregion
	}
	
	public void FlashCar()
	{
		StopRandomProperty();
		ResetStockedProps();
		flashvar = 1;

		EnableVisibleLayer_Ghost(true);

		
		
		// Flash first runs at 0.5 s and then every 0.3 s. The counter goes 1 to 9, so the blinking
		// ends after about 2.9 s.
		InvokeRepeating("Flash", 0.5f, 0.3f);
	}

	public void StopFlashCar()
	{
		// Only a flash in progress is cut short. Setting the counter to 9 makes the single Flash
		// call below land on layer 14 and cancel the repeat.
		if(flashvar >= 1 && flashvar < 10){
			flashvar = 9;
			Flash();
		}
	}
	
	protected void Flash() {
		
		// Odd counts put the meshes on layer 14 and even counts on layer 31, so the last step
		// always leaves layer 14.
		int targetlayer = flashvar % 2 == 1 ? 14 : 31;
		
		if(meshs == null)
			meshs = carDisplay.GetComponentsInChildren<MeshRenderer>();
		for(int i = 0; i < meshs.Length; i ++)
		{
			meshs[i].gameObject.layer = targetlayer;
		}
		
		if(((++flashvar) == 10))
		{
			CancelInvoke("Flash");
			EnableVisibleLayer_Ghost(false);
		}
	}
	
	protected override void UpdateCarControl()
    {

        if (isAutoDrive)
			base.UpdateCarControl();
		else
		{
			isAccelerating = sinput.Up;
			cybikesteer = sinput.Turn;
			
			Steer(cybikesteer);
            
			isBraking = isHandBraking = false;

            if (!isDrifting)
            {
				// A drift starts only with the drift button held, speed above 50 and the non-drift
				// cooldown past driftInterval.
				if (sinput.Drift && (speed > 50f) && driftingTime > driftInterval)
					StartDrift();
            }else
			{
				UpdateDriftNoSteerTime(steerFactor);
			}
            
			if (!currentRaceInfo.raceEnded) {
				
				relativeTarget = myTransform.InverseTransformPoint (target_location);
				targetAngle = Mathf.Atan2(relativeTarget.x, relativeTarget.z) * Mathf.Rad2Deg;
				// The waypoint direction is clamped to ±1 and scaled by steerFactorFine before it
				// is added on top of steerFactor.
				float targetSteer = targetAngle / StraightLevel;
				
				if (targetSteer > 1f)
					targetSteer = 1f;
				else if (targetSteer < -1f)
					targetSteer = -1f;
				
				Steer (steerFactor + targetSteer * steerFactorFine);
				
				
				if (isDrifting)
				{
					Vector3 yyy = myTransform.InverseTransformDirection(input.cameraController.cameraTransform.forward);
					// The camera's forward, taken in car space, gives x/z as the tangent of the
					// camera's yaw relative to the car.
					UpdateDriftSmallSteerTime(yyy.x / yyy.z);
				}
			}
		}
	}
	
	protected override void ShowSuperBoost(bool isebling)
	{
		input.raceUI.ShowSuperProp (isebling ? RaceConst.RandomProperty.POWER : RaceConst.RandomProperty.NONE);
	}
	
	protected override void ShowSuperMagnet(bool isebling)
	{
		// The magnet indicator is suppressed while the default magnet is fixed up.
		if (isFixupDefaultMagnet)
			return;
		
        input.raceUI.ShowSuperProp(isebling ? RaceConst.RandomProperty.MANGENT : RaceConst.RandomProperty.NONE);
	}
	
	protected override void ShowSuperNitro (bool isebling)
	{
        input.raceUI.ShowSuperProp (isebling ? RaceConst.RandomProperty.NITRO : RaceConst.RandomProperty.NONE);
	}
	
	public override void FireNitro()
	{
		// The nitro start distance is recorded only for nitro that is not the default, and
		// StopNitro skips the tally on the same condition.
		if(!isFixupDefaultNitro)
			nitroStartline = currentRaceInfo.mydistance;
		base.FireNitro ();
	}
	
	public override void StopNitro ()
	{
		base.StopNitro ();
		if(!isFixupDefaultNitro)
			currentRaceInfo.crnitropoints += nitroStartline - currentRaceInfo.mydistance;
	}


}
