/*
 * Per-car race logic on top of WMCar_6's driving. Setup fills a RaceRegister and the prop slots,
 * and each Update keeps the register's progress and distance current and ticks the timed props
 * while the car is neither frozen nor crashed. Unity trigger callbacks sort contacts by collider
 * layer into pickups, coins, car and traffic strikes, barricades and checkpoints. Crash power 3 is
 * a super mode that SetCrashPower turns on and off together with a crash shield, a body layer, an
 * effect and nitro. Setup must run before Update or Reset, since both use raceRegister and props.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class WMCar : WMCar_6
{
	/// <summary>
	/// 1 and 2 are the headBoxLayer slots written by EnableVisibleLayer_Power4 and
	/// EnableVisibleLayer_Ghost; 3 matches the crash power that SetCrashPower treats as super mode.
	/// </summary>
	private const int CAR_POWER_4 = 1;

	private const int GHOST_MASK = 2;

	private const int FULL_MASK = 3;

	public CarInfo carInfo;

	public int carIndex;

	public RaceRegister raceRegister;

	public Equipment equipment;

	public bool isMagnetActive;

	/// <summary>
	/// Coins added per coin pickup: 0 with no magnet, 1 after one FireMagnet, 2 after a second
	/// FireMagnet while the magnet is on.
	/// </summary>
	protected int magnetForce;

	/// <summary>
	/// Set when EnableSuperMode is called while already at power 3, so DisableSuperMode drops the
	/// boost before it drops the power.
	/// </summary>
	protected bool isSuperBoosted;

	/// <summary>
	/// Crash power from the engine data, captured in Setup, which DisableSuperMode goes back to.
	/// </summary>
	protected int carPowerRestore;

	protected ParticleSystem eatCoinParticle;

	protected GameObject eatCoinObj;

	protected GameObject magnentObj;

	protected GameObject eatNitroObj;

	protected GameObject eatRandomPropObj;

	protected GameObject brakingSmokeObj;

	protected GameObject shieldMaskObj;

	protected GameObject headBoxObj;

	/// <summary>
	/// Index of the highest enabled headBoxLayer slot; bodyObj uses that slot's layer.
	/// </summary>
	protected int visibleLayerLevel;

	/// <summary>
	/// Set to 0.5 for each coin eaten and exposed read/write through isEatCoin.
	/// </summary>
	protected float eatCoinTimer;

	/// <summary>
	/// True between entering and leaving a layer 16 trigger; Reset clears it.
	/// </summary>
	protected bool inTrafficZone;

	private GameObject crashBox;

	private GameObject superEffectObj;

	public bool hasRandomProp;

	/// <summary>
	/// Slot order is 0 magnet, 1 shadow, 2 nitro, 3 super; EatAProp depends on nitro being slot 2.
	/// </summary>
	private RandomProp[] props;

	/// <summary>
	/// The held random prop. FinishedRandomProperty clears it when this same prop reports done, and
	/// ResetRandomProps clears it too.
	/// </summary>
	public RandomProp randomProp;

	public Prop_Nitro stockProp;

	public Prop_Super sprintStockProp;

	public Prop_Magnet magnetStockProp;

	public GameObject carRoot;

	protected GameObject sparkDisplay;

	public int iTheCurEquip;

	public int iTheCurSuper;

	public int iTheCurMagnet;

	/// <summary>
	/// Slot 0 holds 14 and nothing here writes it, so the fallback scan in SetVisibleLayer stops
	/// there once slots 1 to 3 are all zero; zero in a slot means disabled.
	/// </summary>
	protected int[] headBoxLayer = new int[]
	{
		14,
		0,
		0,
		0
	};

	public bool IsRaceFinished
	{
		get
		{
			return this.raceRegister.raceFinished;
		}
	}

	/// <summary>
	/// A frozen or crashed car skips the base update, the register refresh and the prop ticks, so
	/// props get no UpdateStatus calls until it recovers.
	/// </summary>
	public override void Update()
	{
		if (!this.isFrozen)
		{
			if (!base.IsCarCrashed())
			{
				base.Update();
				this.UpdateRaceRegister();
				this.UpdateRandomProps();
			}
		}
	}

	/// <summary>
	/// Only an AI car in a Formal race or the player in an XBomb race gets equipment; in every
	/// other case equipment stays null, which UpdateStandingPlane checks for.
	/// </summary>
	private void SetupEquipment()
	{
		this.SetupFireNitro();
		if (this.isAI)
		{
			if (RaceManager.levelConfig.raceType == GameSettings.RaceType.Formal)
			{
				this.equipment = new Eq_StandingPlane(this, this.raceMgr);
			}
		}
		else if (RaceManager.levelConfig.raceType == GameSettings.RaceType.XBomb)
		{
			this.equipment = new Eq_ShieldPlane(this, this.raceMgr);
		}
	}

	/// <summary>
	/// isPlayerControlled is set before InitRaceCar, and SetCrashPower runs before carPowerRestore
	/// is read. So if crashPower is 3, Setup already turns on the shield, the layer, the effect and
	/// nitro.
	/// </summary>
	public virtual void Setup(int idx, VehicleInfo vehicleInfo, RaceManager mgr, bool _isAI)
	{
		this.carIndex = idx;
		this.carInfo = vehicleInfo.carInfo;
		base.isPlayerControlled = !_isAI;
		base.InitRaceCar(mgr, vehicleInfo.engData, _isAI);
		this.raceRegister = new RaceRegister(vehicleInfo, this.raceTrack.raceSession);
		this.SetupEquipment();
		this.CreateRandomProps();
		this.UpdateRaceRegister();
		this.SetCrashPower(vehicleInfo.engData.crashPower);
		// Example: crashPower 1 stores 1 here; EnableSuperMode then raises the power to 3, and
		// DisableSuperMode brings it back to 1.
		this.carPowerRestore = base.carCrashPower;
	}

	protected void SetupSkidmarks()
	{
		GameObject gameObject = Object.Instantiate(base.raceMgr.hSkidMarks) as GameObject;
		this.skidmarks = gameObject.GetComponent<Skidmarks>();
		this.skidParticle = gameObject.GetComponentInChildren<ParticleEmitter>();
	}

	protected void ShowBrakingSmoke()
	{
		// The smoke is spawned at the car's pose, follows the kart and is destroyed after 3 s by
		// the Invoke by name below.
		this.brakingSmokeObj = (Object.Instantiate(base.raceMgr.particleSmoke, this.cachedTransform.position, this.cachedTransform.rotation) as GameObject);
		this.brakingSmokeObj.transform.parent = this.kartTransform;
		base.Invoke("HideBrakingSmoke", 3f);
	}

	protected void HideBrakingSmoke()
	{
		// The guard lets both the delayed Invoke and Reset call this without destroying twice.
		if (this.brakingSmokeObj != null)
		{
			Object.Destroy(this.brakingSmokeObj);
			this.brakingSmokeObj = null;
		}
	}

	protected void SetupCrashFire()
	{
		GameObject gameObject = Object.Instantiate(base.raceMgr.crashEmitter) as GameObject;
		gameObject.transform.parent = this.kartTransform;
		// Turns the emitter 180° about the kart's up axis.
		gameObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
		this.sparkDisplay = gameObject;
	}

	protected void SetupMagnentParticle()
	{
		// Spawned 0.2 units above the kart along its up axis. FireMagnet and StopMagnet toggle it,
		// so a player car needs it set up before those are called.
		this.magnentObj = (Object.Instantiate(base.raceMgr.particleMagnent, this.kartTransform.position + this.kartTransform.up * 0.2f, this.kartTransform.rotation) as GameObject);
		this.magnentObj.transform.parent = this.kartTransform;
	}

	/// <summary>
	/// The base reset runs first so that UpdateRaceRegister recomputes distances from the new pose.
	/// CancelInvoke drops any pending smoke or particle timers, so the Stop and Hide calls after it
	/// do that work now.
	/// </summary>
	public override void Reset(Quaternion rot, Vector3 pos)
	{
		base.Reset(rot, pos);
		this.raceRegister.Reset();
		this.ResetRandomProps();
		this.UpdateRaceRegister();
		this.CancelInvoke();
		this.StopNitroEatParticle();
		this.StopPropEatParticle();
		this.HideBrakingSmoke();
		this.inTrafficZone = false;
	}

	private void UpdateRaceRegister()
	{
		this.raceRegister.UpdateCurrentTime();
		// The lap counts as valid only while the car is inside the road, where outsideDistance is
		// negative.
		this.raceRegister.isValid = (this.outsideDistance < 0f);
		this.raceRegister.lapProgress = this.relativeT;
		// Example: lapLength 1000, lapCount 1, lapOffset 0 and lapProgress 250 give 1250; with a
		// level lapCount of 3, remainingDistance is 3000 - 1250 = 1750.
		this.raceRegister.totalDistance = this.raceTrack.lapLength * (this.raceRegister.lapCount + this.raceRegister.lapOffset) + this.raceRegister.lapProgress;
		this.raceRegister.remainingDistance = this.raceTrack.lapLength * RaceManager.levelConfig.lapCount - this.raceRegister.totalDistance;
	}

	public override void CheckFinish(int lap)
	{
		if (!this.raceRegister.raceFinished)
		{
			RaceRegister.LapStatus lapStatus = this.raceRegister.CheckFinished(lap);
			// OnRaceFinished fires only if the register reports Finished and the track has not
			// already marked the race finished.
			if (lapStatus == RaceRegister.LapStatus.Finished && !this.raceTrack.raceFinished)
			{
				this.OnRaceFinished();
			}
		}
	}

	public virtual void OnRaceFinished()
	{
		Debug.Log("I'm finished the race:" + base.name);
	}

	public void EnableVisibleLayer_Power4(bool enable)
	{
		this.SetVisibleLayer(1, 26, enable);
	}

	public void EnableVisibleLayer_Ghost(bool enable)
	{
		this.SetVisibleLayer(2, 31, enable);
	}

	/// <summary>
	/// Example: power4 on sets slot 1 to 26 and the level to 1, so the body takes layer 26. Ghost
	/// on sets slot 2 to 31 and the level to 2, so the body takes 31. Power4 off clears slot 1 but
	/// 1 &lt; 2, so the body stays on 31. Ghost off then scans down to slot 0 and the body goes
	/// back to 14.
	/// </summary>
	private void SetVisibleLayer(int mask, int layer, bool enable)
	{
		int[] array = this.headBoxLayer;
		int num = mask;
		int num2;
		if (enable)
		{
			num2 = layer;
		}
		else
		{
			num2 = 0;
		}
		array[num] = num2;
		if (enable)
		{
			// Enabling a slot below the current level only records its layer; the body keeps the
			// higher one.
			if (this.visibleLayerLevel < mask)
			{
				this.visibleLayerLevel = mask;
				this.bodyObj.layer = this.headBoxLayer[mask];
			}
		}
		else if (mask >= this.visibleLayerLevel)
		{
			// Picks the highest slot that is still enabled.
			for (int i = 3; i >= 0; i--)
			{
				if (this.headBoxLayer[i] != 0)
				{
					this.visibleLayerLevel = i;
					this.bodyObj.layer = this.headBoxLayer[i];
					break;
				}
			}
		}
	}

	public void EnableGhost(bool b)
	{
		this.EnableVisibleLayer_Ghost(b);
		if (b)
		{
			if (this.soundController != null)
			{
				this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_USEGHOST);
			}
			// The ghost state swaps the car's materials for the shared ghost set and moves the
			// head box to layer 31; turning it off restores this.materials and layer 30.
			this.carRoot.renderer.sharedMaterials = MaterialFactory.getGhostMaterials();
			if (this.headBoxObj != null)
			{
				this.headBoxObj.layer = 31;
			}
		}
		else
		{
			this.carRoot.renderer.sharedMaterials = this.materials;
			if (this.headBoxObj != null)
			{
				this.headBoxObj.layer = 30;
			}
		}
	}

	public void UpdateStandingPlane(Vector3 targetPos)
	{
		if (this.equipment != null)
		{
			if (this.isAI)
			{
				// Only AI cars feed their rank to the equipment before it is moved to targetPos.
				this.equipment.UpdateStanding(this.raceRegister.rank);
			}
			this.equipment.UpdatePlanePosition(targetPos);
		}
	}

	public virtual bool NeedReset()
	{
		return false;
	}

	protected void SetupShieldMask()
	{
		this.shieldMaskObj = (Object.Instantiate(base.raceMgr.shieldMask) as GameObject);
		this.shieldMaskObj.transform.parent = this.kartTransform;
		this.shieldMaskObj.transform.localPosition = Vector3.zero;
		this.shieldMaskObj.transform.localEulerAngles = Vector3.zero;
	}

	public void ShowShieldMask(bool show)
	{
		if (this.shieldMaskObj != null)
		{
			this.shieldMaskObj.SetActive(show);
		}
	}

	/// <summary>
	/// Needs SetupEatCoin to have run first, because eatCoinObj and eatCoinParticle come from it.
	/// </summary>
	public void EatACoin()
	{
		this.soundController.PlayEatCoin();
		this.eatCoinObj.SetActive(true);
		this.eatCoinTimer = 0.5f;
		this.eatCoinParticle.Emit(1);
		if (this.isMagnetActive)
		{
			// With a doubled magnet, magnetForce 2 turns 10 coins picked up into 20 counted.
			this.raceRegister.coinCount += this.magnetForce;
		}
		else
		{
			this.raceRegister.coinCount += 1;
		}
		base.raceMgr.raceUI.ShowCoinNum(this.raceRegister.coinCount);
	}

	protected void EatACoinEnd()
	{
		this.eatCoinObj.SetActive(false);
	}

	protected void SetupEatCoin()
	{
		this.eatCoinObj = (Object.Instantiate(base.raceMgr.particleEatCoin) as GameObject);
		this.eatCoinObj.transform.parent = this.kartTransform;
		this.eatCoinObj.transform.localEulerAngles = Vector3.zero;
		// Placed half the kart's length ahead of its origin.
		this.eatCoinObj.transform.localPosition = new Vector3(0f, 0f, this.kartSize.z * 0.5f);
		this.eatCoinObj.SetActive(false);
		GameObject gameObject = Object.Instantiate(base.raceMgr.particleEatCoin2, this.eatCoinObj.transform.position, this.eatCoinObj.transform.rotation) as GameObject;
		gameObject.transform.parent = this.kartTransform;
		this.eatCoinParticle = gameObject.GetComponentInChildren<ParticleSystem>();
	}

	private void OnTriggerEnter(Collider col)
	{
		// No trigger has any effect once this car has finished.
		if (!this.raceRegister.raceFinished)
		{
			switch (col.gameObject.layer)
			{
			case 12:
				// Eating any prop box first stops a random prop still held.
				if (this.hasRandomProp)
				{
					this.StopRandomProperty();
				}
				if (col.CompareTag("PropNitro"))
				{
					if (this.soundController)
					{
						this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_EATN2O);
					}
					this.PlayNitroEatParticle(col.transform);
					this.EatAProp(RaceConst.PropItemType.NITRO);
				}
				else
				{
					if (this.soundController)
					{
						this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_EATBOX);
					}
					this.PlayPropEatParticle(col.transform);
					this.EatAProp(RaceConst.PropItemType.RANDOM);
				}
				// Hands the collider's object to the pickup container whichever prop type was
				// eaten.
				base.raceMgr.pickupManager.propPointContainer.Eat(col.gameObject);
				break;
			case 13:
				// Only the player collects coins; the coin object is deactivated.
				if (!this.isAI)
				{
					this.EatACoin();
					col.gameObject.SetActive(false);
				}
				break;
			case 14:
			case 26:
				if (col.transform.parent != null)
				{
					// The WMCar to strike is looked up on the collider's grandparent.
					this.StrikeCar(col.transform.parent.parent.GetComponent<WMCar>(), Vector3.zero, RaceConst.CrashStrikeForward);
				}
				break;
			case 16:
			{
				this.inTrafficZone = true;
				TCar component = col.transform.parent.parent.GetComponent<TCar>();
				// Strikes the traffic car if this car is in super mode, or if it faces the same
				// way (dot ≥ 0) at speed ≥ 100. Example: dot 0.8 at speed 120 strikes; the same
				// dot at 90 with power 1 does not.
				if (this.carCrashPower == 3 || (Vector3.Dot(this.cachedTransform.forward, component.cachedTransform.forward) >= 0f && this.speed >= 100f))
				{
					this.StrikeCar(component, Vector3.zero, RaceConst.CrashStrikeForward);
				}
				break;
			}
			case 27:
				// The barricade index is parsed from the collider's name; Convert.ToInt32 throws
				// FormatException for a name that is not numeric.
				BarricadeManager.instance.Strike(Convert.ToInt32(col.name));
				break;
			case 28:
				if (!this.isAI)
				{
					// Only the player advances checkpoints.
					base.raceMgr.NextCheckPoint(false);
				}
				break;
			}
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.layer == 16)
		{
			this.inTrafficZone = false;
		}
	}

	protected void SetupFireNitro()
	{
		GameObject gameObject = null;
		// The player car gets a two-slot material array if it has none.
		if (!this.isAI && this.matNitro == null)
		{
			this.matNitro = new Material[2];
		}
		int num = this.nitroPoints.Length;
		for (int i = 0; i < num; i++)
		{
			if (this.nitroPoints[i] != null)
			{
				gameObject = (Object.Instantiate(base.raceMgr.nitroParticle, this.nitroPoints[i].position, this.nitroPoints[i].rotation) as GameObject);
				gameObject.transform.parent = this.nitroPoints[i];
				if (!this.isAI)
				{
					// The player keeps the material of the particle's first child, one per nitro
					// point.
					this.matNitro[i] = gameObject.transform.GetChild(0).gameObject.renderer.material;
				}
				this.particleNitro[i] = gameObject;
			}
		}
	}

	protected void SetupHeadBox()
	{
		this.headBoxObj = new GameObject("HeadBox");
		this.headBoxObj.layer = 30;
		this.headBoxObj.transform.parent = this.kartTransform;
		// PropHeadBoxOffset is read by carIndex: column 0 is the x scale, and columns 1 and 2 are
		// the y and z offsets.
		this.headBoxObj.transform.localPosition = new Vector3(0f, RaceConst.PropHeadBoxOffset[this.carIndex, 1], RaceConst.PropHeadBoxOffset[this.carIndex, 2]);
		this.headBoxObj.transform.localScale = new Vector3(RaceConst.PropHeadBoxOffset[this.carIndex, 0], 1f, 1f);
		this.headBoxObj.transform.localEulerAngles = Vector3.zero;
		BoxCollider boxCollider = this.headBoxObj.AddComponent<BoxCollider>();
		boxCollider.isTrigger = true;
	}

	protected void SetupEatNitro()
	{
		this.eatNitroObj = (Object.Instantiate(base.raceMgr.nitroRings) as GameObject);
		this.eatNitroObj.transform.parent = this.kartTransform;
		this.eatNitroObj.SetActive(false);
	}

	public void PlayNitroEatParticle(Transform prop)
	{
		if (this.eatNitroObj != null)
		{
			Vector3 position = prop.position;
			// The effect is shown 0.7 units above the eaten prop and hidden after 0.5 s.
			position.y += 0.7f;
			this.eatNitroObj.transform.position = position;
			this.eatNitroObj.SetActive(true);
			base.Invoke("StopNitroEatParticle", 0.5f);
		}
	}

	public void StopNitroEatParticle()
	{
		if (this.eatNitroObj != null)
		{
			this.eatNitroObj.SetActive(false);
		}
	}

	protected void SetupEatRandomProp()
	{
		this.eatRandomPropObj = (Object.Instantiate(base.raceMgr.eatRandomProp) as GameObject);
		this.eatRandomPropObj.transform.parent = this.kartTransform;
		this.eatRandomPropObj.SetActive(false);
	}

	public void PlayPropEatParticle(Transform prop)
	{
		if (this.eatRandomPropObj != null)
		{
			Vector3 position = prop.position;
			position.y += 0.7f;
			this.eatRandomPropObj.transform.position = position;
			this.eatRandomPropObj.SetActive(true);
			base.Invoke("StopPropEatParticle", 0.5f);
		}
	}

	public void StopPropEatParticle()
	{
		if (this.eatRandomPropObj != null)
		{
			this.eatRandomPropObj.SetActive(false);
		}
	}

	public void FireMagnet()
	{
		// Player only. The first call turns the magnet on at force 1; a second call while it is on
		// raises it to force 2.
		if (!this.isAI)
		{
			if (this.soundController)
			{
				this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_USEMAGNET);
			}
			if (this.isMagnetActive)
			{
				this.magnetForce = 2;
				base.raceMgr.pickupManager.ChangeCoinpointColor(new Color(0.7254902f, 0.38039216f, 0f, 1f));
				this.ShowSuperMagnet(true);
			}
			else
			{
				this.isMagnetActive = true;
				this.magnetForce = 1;
				base.raceMgr.pickupManager.ChangeCoinpointColor(Color.white);
				this.magnentObj.SetActive(true);
			}
		}
	}

	protected virtual void ShowSuperMagnet(bool show)
	{
	}

	public void StopMagnet()
	{
		// Undoes one level per call: force 2 goes to 1, and force 1 turns the magnet off. After
		// two FireMagnet calls, two stops are needed.
		if (!this.isAI)
		{
			if (this.isMagnetActive)
			{
				if (this.magnetForce > 1)
				{
					this.magnetForce = 1;
					base.raceMgr.pickupManager.ChangeCoinpointColor(Color.white);
					this.ShowSuperMagnet(false);
				}
				else
				{
					this.isMagnetActive = false;
					this.magnetForce = 0;
					this.magnentObj.SetActive(false);
				}
			}
		}
	}

	/// <summary>
	/// Returns 1 only when the striker is at power 3 and this car is not; any other pair returns 0.
	/// In XBomb a strike that takes the last life skips DamagedByStrike, because IsStrikeToDeath
	/// has already ended the body.
	/// </summary>
	public override int StrikeByOther(WMCar target, Vector3 hitPoint, Vector3 hitForward)
	{
		switch (target.carCrashPower)
		{
		case 0:
		case 1:
		case 2:
			break;
		case 3:
			if (this.carCrashPower != 3)
			{
				if (!this.IsStrikeToDeath())
				{
					base.DamagedByStrike(target);
				}
				return 1;
			}
			break;
		}
		return 0;
	}

	protected override void RecoverFromStrike()
	{
		// Zero max angular velocity plus some drag stops any spin left over from the crash; the
		// body goes back to layer 14, slot 0's value.
		this.carRigidbody.maxAngularVelocity = 0f;
		this.carRigidbody.angularDrag = 1f;
		base.RecoverFromCrashed();
		base.enabled = true;
		this.bodyObj.layer = 14;
	}

	/// <summary>
	/// The trigger box is created once on layer 30, centered 1 unit up and sized 10×2×15, then only
	/// toggled. A super boost scales it by 2, which makes it 20×4×30.
	/// </summary>
	protected void EnableCrashShield(bool enable)
	{
		if (enable)
		{
			if (this.crashBox == null)
			{
				this.crashBox = new GameObject();
				this.crashBox.name = "CrashBox";
				this.crashBox.layer = 30;
				Transform transform = this.crashBox.transform;
				transform.parent = this.kartTransform;
				transform.localPosition = Vector3.zero;
				transform.localScale = Vector3.one;
				transform.localEulerAngles = Vector3.zero;
				BoxCollider boxCollider = this.crashBox.AddComponent<BoxCollider>();
				boxCollider.center = new Vector3(0f, 1f, 0f);
				boxCollider.size = new Vector3(10f, 2f, 15f);
				boxCollider.isTrigger = true;
			}
			this.crashBox.SetActive(true);
		}
		else if (this.crashBox != null)
		{
			this.crashBox.SetActive(false);
		}
	}

	public void SetCrashPower(int mask)
	{
		// Setting the same value does nothing, so effects are never added twice. Leaving power 3
		// tears everything down before entering 3 sets it up.
		if (base.carCrashPower != mask)
		{
			int previousPower = base.carCrashPower;
			base.carCrashPower = mask;
			if (previousPower == 3)
			{
				this.EnableCrashShield(false);
				this.EnableVisibleLayer_Power4(false);
				this.PlaySuperEffect(false);
				this.StopNitro();
			}
			if (base.carCrashPower == 3)
			{
				this.EnableCrashShield(true);
				this.EnableVisibleLayer_Power4(true);
				this.PlaySuperEffect(true);
				this.FireNitro();
			}
		}
	}

	public void EnableSuperMode()
	{
		if (this.soundController != null)
		{
			this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_USEDASH);
		}
		// The first use enters power 3. A use while already at 3 adds the boost instead: double
		// the crash box, extra nitro and ShowSuperBoost. A car whose own power is 3 goes straight
		// to the boost; its crash box already exists from Setup.
		if (base.carCrashPower < 3)
		{
			this.SetCrashPower(3);
			this.isSuperBoosted = false;
		}
		else
		{
			this.isSuperBoosted = true;
			this.crashBox.transform.localScale = new Vector3(2f, 2f, 2f);
			this.FireNitro();
			this.ShowSuperBoost(true);
		}
	}

	protected virtual void ShowSuperBoost(bool show)
	{
	}

	public void DisableSuperMode()
	{
		if (base.carCrashPower == 3)
		{
			// Unwinds one level per call. For a car whose carPowerRestore is 3, the second branch
			// is a no-op.
			if (this.isSuperBoosted)
			{
				this.isSuperBoosted = false;
				this.crashBox.transform.localScale = Vector3.one;
				this.StopNitro();
				this.ShowSuperBoost(false);
			}
			else
			{
				this.SetCrashPower(this.carPowerRestore);
			}
		}
	}

	public virtual int StrikeCar(WMCar_5 car, Vector3 hitPoint, Vector3 hitForward)
	{
		// A null or inactive target counts as no hit.
		if (car != null && car.isActive)
		{
			int num = car.StrikeByOther(this, hitPoint, hitForward);
			if (num > 0)
			{
				if (this.soundController != null)
				{
					this.soundController.PlayToolSound(SoundController.SoundType.AUDIO_CRASHIMPACT);
				}
				// Positive results add to the crash count, which is shown only for the player.
				this.raceRegister.crashCount += num;
				if (!this.isAI)
				{
					base.raceMgr.raceUI.ShowCrashNum(this.raceRegister.crashCount);
				}
			}
			else if (RaceManager.levelConfig.raceType == GameSettings.RaceType.Traffic && !this.isAI && car is TCar)
			{
				base.raceMgr.raceUI.ShowStatusText(i18n.GetString(172));
			}
			return num;
		}
		return 0;
	}

	protected virtual void OnBodyDead()
	{
		this.kartRoot.SetActive(false);
	}

	/// <summary>
	/// Decrements lives on every call, but only in XBomb. Example: lives 2 becomes 1 and returns
	/// false; lives 1 becomes 0, hides the kart and returns true. Other race types return false and
	/// leave lives as they are.
	/// </summary>
	public bool IsStrikeToDeath()
	{
		if (RaceManager.levelConfig.raceType == GameSettings.RaceType.XBomb)
		{
			RaceRegister register = this.raceRegister;
			if ((register.lives -= 1) <= 0)
			{
				this.OnBodyDead();
				return true;
			}
		}
		return false;
	}

	public void PlaySuperEffect(bool show)
	{
		if (show)
		{
			// The first show instantiates the effect at local (0, 1, 1); later shows only
			// reactivate it.
			if (this.superEffectObj == null)
			{
				this.superEffectObj = (Object.Instantiate(base.raceMgr.particleSuper, Vector3.zero, this.kartTransform.rotation) as GameObject);
				this.superEffectObj.transform.parent = this.kartTransform;
				this.superEffectObj.transform.localPosition = new Vector3(0f, 1f, 1f);
			}
			else
			{
				this.superEffectObj.SetActive(true);
			}
		}
		else if (this.superEffectObj != null)
		{
			this.superEffectObj.SetActive(false);
		}
	}

	private void CreateRandomProps()
	{
		// Random props use the isPlayer = true durations. For the player those are 1.5, 3.5, 6 and
		// 5 s; an AI car gets the base time plus the assistant bonus.
		this.props = new RandomProp[4];
		this.props[0] = new Prop_Magnet(this, this.GetMagnetTime(true), 0, false);
		this.props[2] = new Prop_Nitro(this, this.GetNitroTime(true), 0, false);
		this.props[3] = new Prop_Super(this, this.GetSuperTime(true), 0, false);
		this.props[1] = new Prop_Shadow(this, this.GetShadowTime(true), 0, false);
	}

	private void ResetRandomProps()
	{
		for (int i = 0; i < 4; i++)
		{
			this.props[i].Reset();
		}
		this.randomProp = null;
	}

	private void UpdateRandomProps()
	{
		float deltaTime = Time.deltaTime;
		this.props[0].UpdateStatus(deltaTime);
		this.props[2].UpdateStatus(deltaTime);
		this.props[3].UpdateStatus(deltaTime);
		this.props[1].UpdateStatus(deltaTime);
	}

	public virtual void EatAProp(RaceConst.PropItemType type)
	{
		this.hasRandomProp = true;
		// A nitro box fires slot 2 at once. A random box only notifies the UI;
		// FixupARandomProperty is what assigns and fires a slot.
		if (type == RaceConst.PropItemType.NITRO)
		{
			this.FixupARandomProperty(2);
		}
		else
		{
			((RaceUI_NGUI)base.raceMgr.raceUI).EatARandomProp();
		}
	}

	public void FixupARandomProperty(int cmpid)
	{
		// Gives the chosen slot exactly one use, then fires it.
		this.randomProp = this.props[cmpid];
		this.randomProp.Refresh(1);
		this.FireRandomProperty();
	}

	public void FireRandomProperty()
	{
		if (this.randomProp != null)
		{
			this.randomProp.FireProp();
		}
	}

	public void StopRandomProperty()
	{
		if (this.randomProp != null)
		{
			this.randomProp.Reset();
		}
	}

	public void FinishedRandomProperty(RandomProp prop)
	{
		// A prop that is no longer the held one is ignored, so a stale finish cannot clear a newer
		// pickup.
		if (prop == this.randomProp)
		{
			this.randomProp = null;
			this.hasRandomProp = false;
		}
	}

	/// <summary>
	/// Example: for the player, GetNitroTime(true) gives 1.5 and GetNitroTime(false) gives 3 +
	/// nitroPlusTime; an AI car always takes the second branch.
	/// </summary>
	private float GetNitroTime(bool isPlayer)
	{
		float result;
		if (isPlayer && !this.isAI)
		{
			result = 1.5f;
		}
		else
		{
			result = 3f + AssistantInfoModel.instance.nitroPlusTime;
		}
		return result;
	}

	private float GetSuperTime(bool isPlayer)
	{
		float result;
		if (isPlayer && !this.isAI)
		{
			result = 3.5f;
		}
		else
		{
			result = 5f + AssistantInfoModel.instance.superPlayTime;
		}
		return result;
	}

	private float GetMagnetTime(bool isPlayer)
	{
		float result;
		if (isPlayer && !this.isAI)
		{
			result = 6f;
		}
		else
		{
			result = 10f + AssistantInfoModel.instance.magneticTime;
		}
		return result;
	}

	private float GetShadowTime(bool isPlayer)
	{
		float result;
		if (isPlayer && !this.isAI)
		{
			result = 5f;
		}
		else
		{
			result = 5f + AssistantInfoModel.instance.spyPlayTime;
		}
		return result;
	}

	protected void SetupStockedProps()
	{
		// Stocked counts come from GameSettings unless InfinityPropIntensive is set, in which case
		// they are fixed at 999.
		this.stockProp = new Prop_Nitro(this, this.GetNitroTime(false), (!RaceConst.InfinityPropIntensive) ? GameSettings.nitroCount : 999, true);
		this.sprintStockProp = new Prop_Super(this, this.GetSuperTime(false), (!RaceConst.InfinityPropIntensive) ? GameSettings.superSprintCount : 999, true);
		this.magnetStockProp = new Prop_Magnet(this, this.GetMagnetTime(false), (!RaceConst.InfinityPropIntensive) ? GameSettings.magnetCount : 999, true);
	}

	protected void UpdateStockedProps()
	{
		float deltaTime = Time.deltaTime;
		this.stockProp.UpdateStatus(deltaTime);
		this.sprintStockProp.UpdateStatus(deltaTime);
		this.magnetStockProp.UpdateStatus(deltaTime);
	}

	protected void ResetStockedProps()
	{
		this.stockProp.Reset();
		this.magnetStockProp.Reset();
		this.sprintStockProp.Reset();
		// After a reset, infinity mode refills every stock to 999.
		if (RaceConst.InfinityPropIntensive)
		{
			this.stockProp.Refresh(999);
			this.magnetStockProp.Refresh(999);
			this.sprintStockProp.Refresh(999);
		}
	}

	public int NitroCount
	{
		get
		{
			return this.stockProp.count;
		}
		set
		{
			// Writes both the prop and GameSettings, so the count carries over to later setups.
			GameSettings.nitroCount = (this.stockProp.count = value);
		}
	}

	public int SuperSprintCount
	{
		get
		{
			return this.sprintStockProp.count;
		}
		set
		{
			GameSettings.superSprintCount = (this.sprintStockProp.count = value);
		}
	}

	public int MagnetCount
	{
		get
		{
			return this.magnetStockProp.count;
		}
		set
		{
			GameSettings.magnetCount = (this.magnetStockProp.count = value);
		}
	}

	public int GetOriginalCrashPower()
	{
		return this.carPowerRestore;
	}

	public virtual void OnRaceStart()
	{
		// The braking smoke shows for 3 s at the start.
		this.ShowBrakingSmoke();
	}

	public int OriginalCrashPower
	{
		get
		{
			return this.carPowerRestore;
		}
	}

	// 车偏出路面的距离（在路面内为负），路面左右宽度取当前路点的
	protected float outsideDistance
	{
		get
		{
			// Example: x = -3 with minSteerFactor 4 gives -1; x = 5 with maxSteerFactor 4 gives 1.
			float side = (this.localRelativeTarget.x < 0f) ? this.currentTarget.minSteerFactor : this.currentTarget.maxSteerFactor;
			return Mathf.Abs(this.localRelativeTarget.x) - side;
		}
	}

	// 其他脚本对同一成员的叫法
	public RaceRegister currentRaceInfo { get { return this.raceRegister; } }

	public RaceRegister point { get { return this.raceRegister; } }

	public int carindex { get { return this.carIndex; } }

	public float isEatCoin { get { return this.eatCoinTimer; } set { this.eatCoinTimer = value; } }

	public bool HadBonusItem { get { return this.hasRandomProp; } set { this.hasRandomProp = value; } }

	public bool canStrikeTraffic { get { return this.inTrafficZone; } }

	public bool isNearest { get { return this.isMagnetActive; } }

	public WayPointItem wayPointItem { get { return this.currentTarget; } }
}
