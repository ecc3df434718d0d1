public class GameConstant
{
	// 比赛模式，与ModeInfoData的序号一致
	public enum ModeEnum : int
	{
		rank,		//争先恐后
		time,		//分秒必争
		impact,		//夺命追击
		coin,		//百万金币
		survivor,	//逆境求生
		drift,		//极速漂移
	}
}
