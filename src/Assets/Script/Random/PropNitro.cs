/*
 * Starts and stops the car's nitro together with the prop. For the player's car, only the use that
 * brings nitroUseCount to 1 calls the first-use check.
 */
using UnityEngine;

public class Prop_Nitro : RandomProp
{

	public Prop_Nitro(WMCar car, float duration, int count, bool isPlayer)
		: base(car, RaceConst.RandomProperty.NITRO, count, duration, isPlayer)
	{
	}

	protected override void FirePropImp()
	{
		if (isPlayer)
		{
			if (++car.raceRegister.nitroUseCount == 1)
			{
				UMengConstant.CheckFirstUseN2O();
			}	
		}
		car.FireNitro();
	}

	protected override void EndPropImp()
	{
		car.StopNitro();
	}

}
