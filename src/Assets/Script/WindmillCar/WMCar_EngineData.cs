/// <summary>
/// Holds one car's engine and handling values. The constructors copy the given numbers, turn
/// controllability into a 0 to 5 bonus over a baseline of 50 and add that bonus to minTurn and
/// maxTurn; any field they never set keeps its default.
/// </summary>
public class WMCar_EngineData
{
    public int crashPower;
    // 最大输出力
    public float idleRpm = 800f;
    // 最大速度（米/每小时）
    public float maxRpm = 6400f;
    // 制动力
    public float maxTorque = 664f;
    // 阻力系数
    public float maxTorqueRpm = 4000f;
    // 重力减速系数
    public float maxPower = 317000f;
    // 倒退时速度
    public float maxPowerRpm = 5000f;
    // 漂移时非转向轮阻力参数
    public float engineFactor = 1.1f;
    // 输出比例与车速的修正（修正加速度在高速时小，低速时大）
    public float minTurn = 10f;
    // 漂移时十字摆一次的漂移方向修正（起步较慢，之后变快）
    public float topSpeed = 200f;
    // 侧翻处理系数（作用于中等车速时侧翻）
    public float performanceFactor = 1f;
    public float controllability = 50f;
	public float cmp = 75f;
	public float nitroSpeedBonus = 30f;
	public float nitroValue = 10f;
	public float mass = 1000f;
	public float driftForce = 20f;

    public float maxTurn = 15f;

    public int totalLength;

    public WMCar_EngineData(float idleRpm, float maxRpm, float maxTorque, float maxTorqueRpm, float maxPower, float maxPowerRpm, float engineFactor, float topSpeed, float controllability)
	{
		this.idleRpm = idleRpm;
		this.maxRpm = maxRpm;
		this.maxTorque = maxTorque;
		this.maxTorqueRpm = maxTorqueRpm;
		this.maxPower = maxPower;
		this.maxPowerRpm = maxPowerRpm;
		this.engineFactor = engineFactor;
		this.topSpeed = topSpeed;
		// The right side reads the field's default of 50 before the assignment replaces it: 70
		// gives 2, 30 gives 0 and 120 gives 5, so for 70 the turn values become 12 and 17.
		this.controllability = UnityEngine.Mathf.Clamp((controllability - this.controllability) * 0.1f, 0f, 5f);
        minTurn += this.controllability;
        maxTurn += this.controllability;
	}

	public WMCar_EngineData(float idleRpm, float maxRpm, float maxTorque, float maxTorqueRpm, float maxPower, float maxPowerRpm, float engineFactor, float topSpeed, float controllability, float mass, int engineLevel)
        : this(idleRpm, maxRpm, maxTorque, maxTorqueRpm, maxPower, maxPowerRpm, engineFactor, topSpeed, controllability)
	{
		this.mass = mass;
		// An engine level of 1 gives a crashPower of 0.
		crashPower = engineLevel - 1;
	}

	public WMCar_EngineData(global::CarInfo carInfo)
	{

	}
}
