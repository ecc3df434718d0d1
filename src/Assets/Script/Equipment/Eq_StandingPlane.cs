using UnityEngine;

public class Eq_StandingPlane : Equipment
{
	private GameObject standingObject;
	private Transform standingTransform;
	private UILabel standingLabel;
	public int cmx = -1;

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
		standingTransform.parent = ࡣ.carBody;
		standingTransform.localPosition = ࡣ.viewPoint.localPosition;
	}

	public override void UpdateStanding(int standing)
	{
		if ((bool)standingLabel && standing != cmx)
		{
			cmx = standing;
			standingLabel.text = (cmx + 1).ToString();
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
