using UnityEngine;

public class VehicleGear
{
}
