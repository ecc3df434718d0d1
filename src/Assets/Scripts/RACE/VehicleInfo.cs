/*
 * Builds one car's identity and driving parameters from a CarInfo. It copies the name, ids and
 * paint, then builds a WMCar_EngineData from the car's physics values. It may override
 * engineFactor and always sets driftForce. RaceRegister reads engineData.totalLength from it.
 */
using UnityEngine;

public class VehicleInfo
{
	public bool human;
	public string carId;
    public string engineName;
    public int engineId;
	public string carName;
	public string record;
    private PaintInfo paintInfo;
    public PaintInfo mainPaintInfo;
	public WMCar_EngineData engineData;
    public CarInfo carInfo;

    public VehicleInfo(bool human, string carId, string record, CarInfo newCar, float? accel)
    {
        carInfo = newCar;
        this.human = human;
        this.carId = carId;
        this.record = record;
        carName = i18n.GetString( newCar.name );
        engineName = newCar.uuid;
        engineId = newCar.id;
        paintInfo = newCar.paintIndex;
        mainPaintInfo = newCar.paintIndex;
        engineData = new WMCar_EngineData(newCar.quality, newCar.minTorque, newCar.maxTorque, newCar.minSpeed, newCar.maxSpeed, newCar.brake, GameData.AccelRatioBase(newCar.level),
            newCar.angleorientation, newCar.forceHardnessFront ,newCar.forceHardnessEnd, newCar.distanceBetweenAxles);
		// accel is nullable: null keeps the engineFactor set by the constructor, and any value
		// replaces it.
		if(accel!=null){
			engineData.engineFactor = (float)accel;
		}
        engineData.driftForce = GameData.GetDriftPowerFromClass(newCar.miracldLvl);
    }

    public WMCar_EngineData engData
    {
        get { return engineData; }
    }

    public CarInfo mytraffic
    {
        get { return carInfo; }
    }

    public bool isme
    {
        get { return human; }
    }

    /// <summary>
    /// mainPaintInfo gets a random paint for engineId only when the car supplied no paint.
    /// paintInfo is not changed, so later calls take this branch again.
    /// </summary>
    public void UpdateCarPaint()
    {
        if( paintInfo == null )
        {
            mainPaintInfo = PaintInfoModel.GetRandomPaint( engineId );
        }

    }
}
