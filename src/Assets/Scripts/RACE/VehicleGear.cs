/*
 * Holds a single constant, the gear index for reverse, as a named value.
 */
using UnityEngine;

public class VehicleGear
{
	// WMCar_2.gearRatios的档位序号：0倒挡，1空挡，2起为前进挡
	public const int Reverse = 0;
}
