/*
 * Starts and stops the car's magnet together with the prop. For the player's car each use is
 * counted, and only the use that brings the count to 1 calls the first-use check.
 */
using UnityEngine;

public class Prop_Magnet : RandomProp
{
	
	public Prop_Magnet(WMCar car, float duration, int count, bool isPlayer)
		: base(car, RaceConst.RandomProperty.MANGENT, count, duration, isPlayer)
	{
	}

	protected override void FirePropImp()
	{
		if (isPlayer)
		{
			if (++car.raceRegister.magnetUseCount == 1)
			{
				UMengConstant.CheckFirstUseMagnet();
			}
		}
		car.FireMagnet();
	}

	protected override void EndPropImp()
	{
		car.StopMagnet();
	}


}
