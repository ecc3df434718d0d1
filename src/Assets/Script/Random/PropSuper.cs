/*
 * Enables the car's super mode for the POWER prop and disables it when the prop ends. For the
 * player's car, only the dash use that brings the count to 1 calls the first-use check.
 */
using UnityEngine;

public class Prop_Super : RandomProp
{
	
	public Prop_Super(WMCar car, float duration, int count, bool isPlayer)
		: base(car, RaceConst.RandomProperty.POWER, count, duration, isPlayer)
	{
	}

	protected override void FirePropImp()
	{
		if (isPlayer)
		{
			if (++car.raceRegister.dashUseCount == 1)
			{
				UMengConstant.CheckFirstUseSpurt();
			}
		}
		car.EnableSuperMode();
	}

	protected override void EndPropImp()
	{
		car.DisableSuperMode();
	}
}
