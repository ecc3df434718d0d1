/*
 * Places a copy of the race manager's status prefab on one car's body at its view point. Each
 * update turns it toward a target and moves its first child's height on a half-second cycle.
 */
using UnityEngine;

public class Eq_StatusPlane : Equipment
{
	private GameObject statusObject;
	private Transform statusTransform;
	private Transform iconTransform;
	private float animTimer;
	private Vector3 iconPosition;

	public Eq_StatusPlane(WMCar_6 car, RaceManager raceManager)
		: base(car, raceManager)
	{
		SetupStandingPlane(Object.Instantiate(raceManager.statusPlane) as GameObject);
	}

	public void SetupStandingPlane(GameObject plane)
	{
		statusObject = plane;
		statusTransform = plane.transform;
		iconTransform = statusTransform.GetChild(0);
		iconPosition = iconTransform.localPosition;
		statusTransform.parent = car.carBody;
		statusTransform.localPosition = car.viewPoint.localPosition;
	}

	public void HideMySelf()
	{
		statusObject.layer = 31;
	}

	public void UpdateStatus(string status)
	{
	}

	public override void UpdatePlanePosition(Vector3 target)
	{
		statusTransform.LookAt(target);
		animTimer += Time.deltaTime;
		if (animTimer > 0.5f)
		{
			animTimer = 0f;
		}
		// animTimer stays between 0 and 0.5, so y runs from 15 down to about 12.5 and then snaps
		// back; at a timer of 0.2, y is 14.
		iconPosition.y = 15f - 5f * animTimer;
		iconTransform.localPosition = iconPosition;
	}
}
