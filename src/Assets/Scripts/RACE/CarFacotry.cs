/*
 * Loads a vehicle prefab by name from Resources under Prefab/Vehicles/ and instantiates it at the
 * given position and rotation. Race cars and traffic cars go through the same path; only the entry
 * point differs.
 */
using UnityEngine;

public class CarFacotry
{
	/// <summary>
	/// The name is appended directly, so "Taxi" loads "Prefab/Vehicles/Taxi".
	/// </summary>
	private const string VEHICLE_PATH = "Prefab/Vehicles/";

	// 比赛车辆：按车辆资源名从Prefab/Vehicles下创建
	public static GameObject CreateRaceCar(string name, Vector3 position, Quaternion rotation)
	{
		return CreateCar(name, position, rotation);
	}

	// 交通车辆：油罐车、运钞车、家用车、出租车、卡车
	public static GameObject CreateTrafficCar(string name, Vector3 position, Quaternion rotation)
	{
		return CreateCar(name, position, rotation);
	}

	private static GameObject CreateCar(string name, Vector3 position, Quaternion rotation)
	{
		GameObject prefab = Resources.Load(VEHICLE_PATH + name) as GameObject;
		return Object.Instantiate(prefab, position, rotation) as GameObject;
	}
}
