using UnityEngine;

public class Prop_Super : RandomProp
{
	
	public Prop_Super(WMCar car, float duration, int count, bool isPlayer)
		: base(car, RaceConst.RandomProperty.POWER, count, duration, isPlayer)
	{
	}

	protected override void FirePropImp()
	{
		if (ࢋ)
		{
			if (++cnh.raceRegister.crf == 1)
			{
				UMengConstant.CheckFirstUseSpurt();
			}
		}
		cnh.EnableSuperMode();
	}

	protected override void EndPropImp()
	{
		cnh.DisableSuperMode();
	}
}
