public class WMCar_6 : WMCar_5
{
	protected UnityEngine.Vector3 cmf;
	protected UnityEngine.Vector3 cmg;
	protected float cmh;
	protected float ࡓ;

	public WMCar_6()
	{
	}

	public void InitRaceCar(RaceManager raceManager, WMCar_EngineData engineData, bool controlFlag)
	{
		ckj = controlFlag;
		clr = raceManager;
		SetEngineData(engineData);
		RestartCarCrashedCheck();
		SetupRaceWay(raceManager.ࡻ);
	}

	public override void Reset(UnityEngine.Quaternion rotation, UnityEngine.Vector3 position)
	{
		base.Reset(rotation, position);
		RestartCarCrashedCheck();
	}

	public override void Update()
	{
		if (!ࡱ)
		{
			base.Update();
			if (!cke)
			{
				UpdateAIInput();
			}
		}
	}

	public override void OnTargetWaypointChanged()
	{
		WayPointItem easyWayPoint = cls.GetWayPoint(clu);
		cmf = easyWayPoint.dan.position;
	}

	private void UpdateAIInput()
	{
		UpdateCarControl();
		if (cip)
		{
			cin = 1f;
			if (cip)
			{
				cio += UnityEngine.Time.deltaTime;
			}
		}
		else
		{
			cin -= UnityEngine.Time.deltaTime * 2f;
		}
		cin = UnityEngine.Mathf.Clamp01(cin);
		if (ࢣ)
		{
			cin = 0f;
			if (ࢣ)
			{
				cio -= UnityEngine.Time.deltaTime;
			}
		}
		else
		{
			ciu = 0f;
		}
		cio = UnityEngine.Mathf.Clamp01(cio);
	}

	protected virtual void UpdateCarControl()
	{
		cmg = cif.InverseTransformPoint(cmf);
		cmh = UnityEngine.Mathf.Atan2(cmg.x, cmg.z) * 57.29578f;
		cip = true;
		cit = false;
		ciu = 0f;
		((WMCar_1)this).ࢮ = false;
		float steer = cmh / cki;
		ࢣ = false;
		if (clw.ࠈ > 0f && ࡇ > clw.ࠈ)
		{
			((WMCar_1)this).ࢮ = true;
		}
		if (clw.daj > 0f && ࡇ > clw.daj)
		{
			ࢣ = true;
		}
		Steer(steer);
	}

	protected void RestartCarCrashedCheck()
	{
		cis = UnityEngine.Time.time + 3f;
		ࡓ = 0f;
	}

	protected virtual bool IsCarCrashed()
	{
		if (ࡇ < 5f || cmh < -75f || cmh > 75f)
		{
			ࡓ += UnityEngine.Time.deltaTime;
		}
		else
		{
			ࡓ = 0f;
		}
		if ((!ࡆ && UnityEngine.Time.time > cis + 2f) || ࡓ > 2f)
		{
			RecoverFromCrashed();
			return true;
		}
		return false;
	}

	public virtual void RecoverFromCrashed()
	{
		cig.isKinematic = true;
		cif.position = ࡒ.dan.position;
		cif.rotation = ࡒ.dan.rotation;
		ࡓ = 0f;
		cig.isKinematic = false;
		cig.velocity = UnityEngine.Vector3.zero;
		cig.angularVelocity = UnityEngine.Vector3.zero;
		cis = UnityEngine.Time.time;
	}
}
