/*
 * Places a copy of the race manager's standing label prefab on one car's body at its view point.
 * The label shows the standing plus one, and the label turns toward a target only while it is
 * active.
 */
using UnityEngine;

public class Eq_StandingPlane : Equipment
{
	private GameObject standingObject;
	private Transform standingTransform;
	private UILabel standingLabel;
	/// <summary>
	/// Starts at -1 so that the first UpdateStanding with any standing of 0 or more writes the
	/// label; repeats of the same value skip the text update.
	/// </summary>
	public int lastStanding = -1;

	public Eq_StandingPlane(WMCar_6 car, RaceManager raceManager)
		: base(car, raceManager)
	{
		SetupStandingPlane(Object.Instantiate(raceManager.racerStanding) as GameObject);
	}

	public void SetupStandingPlane(GameObject plane)
	{
		standingObject = plane;
		standingTransform = plane.transform;
		standingLabel = plane.GetComponentInChildren<UILabel>();
		standingTransform.parent = car.carBody;
		standingTransform.localPosition = car.viewPoint.localPosition;
	}

	public override void UpdateStanding(int standing)
	{
		if ((bool)standingLabel && standing != lastStanding)
		{
			lastStanding = standing;
			standingLabel.text = (lastStanding + 1).ToString();
		}
	}

	public override void UpdatePlanePosition(Vector3 target)
	{
		if (standingObject.activeSelf)
		{
			standingTransform.LookAt(target);
		}
	}
}
