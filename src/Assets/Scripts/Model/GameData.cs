using UnityEngine;

public class GameData
{
    public const bool IsFreeForTest = false;
	/// <summary>
	/// Free coin at the first time to play this game 
	/// </summary>
	public const int InitGameCoin = 5000;
	/// <summary>
	/// Initial Diamond count
	/// </summary>
	public const int InitGameDiamond = 5;
	/// <summary>
	/// Every MaxTimes, player can watch AD video.
	/// </summary>
	public const int GetCoinMaxTimes = 1;
	/// <summary>
	/// This value is for Free and Easy mode, direct charge this value to player
	/// </summary>
	public const int FreeModeFuelLitres = 1;
	/// <summary>
	/// Basic value to buff speed
	/// </summary>
	public const int BoostSpeedBasic = 1;
	/// <summary>
	/// Every AD video, player get GetCoinRewardValue coins . 
	/// </summary>
	public const int GetCoinRewardValue = 1000;
	/// <summary>
	/// Proportion of Diamond to Coin
	/// </summary>
	public const int DiamondMapCoin = 10;
	/// <summary>
	/// Proportion of Fuel(Unit: L) to Coin
	/// </summary>
	public const int FuelMapCoin = 100;
	/// <summary>
	/// While free player first login game, free with a diamond prize.
	/// </summary>
	public const int GetDiamondTime = 7200;
	/// <summary>
	/// If player get coin by AD video, while currTime > last time +this , button enable.
	/// </summary>
	public const int GetCoinCurrgapTime = 20;
	/// <summary> 
	/// Default Diamond cost value for upgrade car
	/// </summary>
	public const int DefultUpgradeDiamondCoin = 11;
	/// <summary>
	/// Default Coin cost value for upgrade car
	/// </summary>
	public const int DefaultUpgradeGoldCoin = 15;
	/// <summary>
	/// Default Diamond cost value for upgrade tires
	/// </summary>
	public const int DefultUpgradeTiresDiamondCoin = 1;
	/// <summary>
	/// Default Coin cost value for upgrade tires
	/// </summary>
	public const int DefaultUpgradeTiresGoldCoin = 1;
	/// <summary>
	/// Used for Free and Easy mode, when shift gean, engine shake.
	/// </summary>
	public const float EngineShakeForce = 0.01F;
	/// <summary>
	/// Given times of temporarily speed mode. 
	/// </summary>
	public const int DefaultPowerTime = 70;
	/// <summary>
	/// limit Power reached to 300 km/h , then x2 second effect EngineTorque
	/// </summary>
	public const int PowerRateInCar = 2;

	public static float AccelForce = 500;
	public static float SteerForce = 50;
	public static float MaxSpeed = 100;

	public static int MaxCarLevel = 3;

	public static string[] CLASSES = new string[] {"C", "B", "A", "S"};
	public static string[] classNames { get { return CLASSES; } }
	// image index
	public static string FileItemPath = "item_";

	// upper bound of all cars, set by CarInfoModel.Initialize
	public static float maxMaxspeed;
	public static float maxAccele;
	public static float maxControl;
	public static int maxCrash;
	public static float maxSpeed { get { return maxMaxspeed; } }
	public static float maxNitro { get { return maxAccele; } }
	public static float maxShift { get { return maxControl; } }
	public static int bodyType { get { return maxCrash; } }
	public enum CurrencyTypeEnum {RMB, DIA, COI};	
	
	public enum ItemImgEnum
	{
		item_diamond,
		item_coin,
		item_gas,
		item_CAR_,
		item_n2o,
		item_dash,
		item_magnet,
		item_cross
	};
	
	public enum ItemTypeEnum
	{
		diamond,
		coin,
		gas,
		car,
		n2o,
		dash,
		magnet,
		upgrade,
		paint,
		gift,
		level,
		treasure
	};
	
	// key: torque, value: initAcceleration
	private static readonly float[,] NormalizeArray = new float[,]{{20f, 105f},
																	{25f, 65f},
																	{30f, 45f},
																	{35f, 35f}};
	
	public static int GetCarPerformanceScore(float MaxSpeed, float MaxEnginePower, float Weight, int ControlMode)
	{
		return Mathf.RoundToInt( (MaxSpeed / 420f * 0.33f + 
								 MaxEnginePower / 37f * 0.53f +
								 Weight / 80f * 0.05f +
								 ControlMode / 2f * 0.09f) * 1000f );
	}
	
	public static float AccelRatioBase(float torque)
	{
		float initAcceleration = 0;
		
		if(torque <= NormalizeArray[0, 0])
		{
			initAcceleration = NormalizeArray[0, 1];
		}
		else if(torque >= NormalizeArray[3, 0])
		{
			initAcceleration = NormalizeArray[3, 1];
		}
		else
		{
			for(int i = 1; i < 4; i++)
			{
				if(torque <= NormalizeArray[i, 0])
				{
					initAcceleration = Mathf.Lerp(NormalizeArray[i-1, 1], NormalizeArray[i, 1], (torque - NormalizeArray[i-1, 0])/(NormalizeArray[i, 0] - NormalizeArray[i-1, 0]));
					break;
				}
			}
		}
		Debug.Log("AccelRatioBase:" + torque + " => " + initAcceleration);
		return torque / initAcceleration;
	}
	
	public static float GetDriftPowerFromClass(string carLevel)
	{
		return 20;
	}
}
