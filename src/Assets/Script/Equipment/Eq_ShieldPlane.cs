/*
 * Places a copy of the race manager's shield prefab on one car's body at its view point and turns
 * it toward a target on each update. Its sprite width follows the car's standing, and
 * PlayAnimation switches its particles on or off.
 */
using UnityEngine;

public class Eq_ShieldPlane : Equipment
{
	private GameObject shieldObject;
	private Transform shieldTransform;
	private UISprite shieldSprite;
	private ParticleEmitter shieldEmitter;

	public Eq_ShieldPlane(WMCar_6 car, RaceManager raceManager)
		: base(car, raceManager)
	{
		SetupShieldPlane(Object.Instantiate(raceManager.shieldPlane) as GameObject);
	}

	public void SetupShieldPlane(GameObject plane)
	{
		shieldObject = plane;
		shieldTransform = plane.transform;
		shieldSprite = plane.GetComponentInChildren<UISprite>();
		shieldEmitter = plane.GetComponentInChildren<ParticleEmitter>();
		shieldTransform.parent = car.carBody;
		shieldTransform.localPosition = car.viewPoint.localPosition;
	}

	public override void UpdatePlanePosition(Vector3 target)
	{
		shieldTransform.LookAt(target);
	}

	public override void UpdateStanding(int standing)
	{
		shieldSprite.width = 40 * standing;
	}

	public void PlayAnimation(bool play)
	{
		shieldEmitter.emit = play;
		// Width is set to 40 per standing, so only a standing of 0 or less falls under 6, and only
		// then does stopping the emission hide the shield.
		if (!play && shieldSprite.width < 6)
		{
			shieldObject.SetActive(false);
		}
	}

	public override void SetActive(bool active)
	{
		shieldObject.SetActive(active);
	}
}
