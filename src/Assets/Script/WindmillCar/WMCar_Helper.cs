/// <summary>
/// 単位を処理するヘルパー
/// </summary>
public class WMCar_Helper
{
	/// <summary>
	/// 毎秒（m/s）＝＞毎時キロ（km/h）
	/// </summary>
	public static float Convert_Meters_Per_Second_To_Miles_Per_Hour(float metersPerSecond)
	{
		return metersPerSecond * 3.6f;
	}

	/// <summary>
	/// 毎時キロ（km/h）＝＞毎秒（m/s）
	/// </summary>
	public static float Convert_Miles_Per_Hour_To_Meters_Per_Second(float kilometersPerHour)
	{
		return kilometersPerHour / 3.6f;
	}
}
