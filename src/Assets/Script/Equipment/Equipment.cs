using UnityEngine;

public class Equipment
{
	public WMCar_6 ࡣ;

	public bool ࢼ;

	public Equipment(WMCar_6 car, RaceManager raceManager)
	{
		ࡣ = car;
		ࢼ = null != car;
	}

	public virtual void UpdatePlanePosition(Vector3 target)
	{
	}

	public virtual void UpdateStanding(int standing)
	{
	}

	public virtual void SetActive(bool active)
	{
	}
}
