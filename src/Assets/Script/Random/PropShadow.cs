/*
 * Turns the car's ghost mode on when the prop fires and off when it ends, without counting uses.
 */
using UnityEngine;

public class Prop_Shadow : RandomProp
{

    public Prop_Shadow(WMCar car, float duration, int count, bool isPlayer)
		: base(car, RaceConst.RandomProperty.SHADOW, count, duration, isPlayer)

	{
    }

    protected override void FirePropImp()
    {
        car.EnableGhost(true);
    }

    protected override void EndPropImp()
    {
        car.EnableGhost(false);
    }


}
