public class WMCar_EngineData
{
    public int cms;
    // 最大输出力
    public float ࢃ = 800f;
    // 最大速度（米/每小时）
    public float ࢀ = 6400f;
    // 制动力
    public float ࡉ = 664f;
    // 阻力系数
    public float ࡃ = 4000f;
    // 重力减速系数
    public float cmj = 317000f;
    // 倒退时速度
    public float ࠄ = 5000f;
    // 漂移时非转向轮阻力参数
    public float cmk = 1.1f;
    // 输出比例与车速的修正（修正加速度在高速时小，低速时大）
    public float cml = 10f;
    // 漂移时十字摆一次的漂移方向修正（起步较慢，之后变快）
    public float cmm = 200f;
    // 侧翻处理系数（作用于中等车速时侧翻）
    public float cmn = 1f;
    public float cmo = 50f;
	public float cmp = 75f;
	public float cmq = 30f;
	public float ࡳ = 10f;
	public float cmr = 1000f;
	public float cmt = 20f;

    public float ࡒ = 15f;

    public int totalLength;

    public WMCar_EngineData(float maxForce, float maxSpeed, float brakeForce, float dragFactor, float gravityFactor, float reverseSpeed, float driftResistance, float driftCorrection, float controllability)
	{
		ࢃ = maxForce;
		ࢀ = maxSpeed;
		ࡉ = brakeForce;
		ࡃ = dragFactor;
		cmj = gravityFactor;
		ࠄ = reverseSpeed;
		cmk = driftResistance;
		cmm = driftCorrection;
		cmo = UnityEngine.Mathf.Clamp((controllability - cmo) * 0.1f, 0f, 5f);
        cml += cmo;
        ࡒ += cmo;
	}

	public WMCar_EngineData(float maxForce, float maxSpeed, float brakeForce, float dragFactor, float gravityFactor, float reverseSpeed, float driftResistance, float driftCorrection, float controllability, float extraValue, int engineLevel)
        : this(maxForce, maxSpeed, brakeForce, dragFactor, gravityFactor, reverseSpeed, driftResistance, driftCorrection, controllability)
	{
		cmr = extraValue;
		cms = engineLevel - 1;
	}

	public WMCar_EngineData(global::CarInfo carInfo)
	{

	}
}
