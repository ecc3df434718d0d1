/*
 * Base for per-car attachments: it stores the car, records once whether that car was null, and
 * offers no-op virtual hooks that subclasses override where needed.
 */
using UnityEngine;

public class Equipment
{
	public WMCar_6 car;

	public bool hasCar;

	public Equipment(WMCar_6 car, RaceManager raceManager)
	{
		this.car = car;
		hasCar = null != car;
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
