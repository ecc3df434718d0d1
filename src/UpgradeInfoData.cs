/// <summary>
/// Holds CRASH_PARAM, twelve rows for pid 0 to 11 in order, each with nine entries for levels 2 to
/// 10. Levels 2–5 pass 3.0f, 0.3f, 1.5f; level 6 raises the second and third to 0.6f and 2.0f;
/// levels 7–10 also raise the first to 5.0f. The seventh argument runs 60 to 68 with the level.
/// Every row gives nextId 69 at level 2, and only pids 0, 3 and 7 also give 70 at level 3; exactly
/// those entries pass 1 as sixth argument, the rest 0, so GetCrashLevelCount yields 3 for pids 0, 3
/// and 7 and 2 for the others.
/// </summary>
public class UpgradeInfoData
{
	// 破損ステータス
	public static readonly UpgradeInfo[][] CRASH_PARAM =
	{
		new[]
		{
			new UpgradeInfo(0, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(0, 3, 3.0f, 0.3f, 1.5f, 1, 61, 70), 
			new UpgradeInfo(0, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(0, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(0, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(0, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(0, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(0, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(0, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(1, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(1, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(1, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(1, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(1, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(1, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(1, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(1, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(1, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(2, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(2, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(2, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(2, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(2, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(2, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(2, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(2, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(2, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(3, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(3, 3, 3.0f, 0.3f, 1.5f, 1, 61, 70), 
			new UpgradeInfo(3, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(3, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(3, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(3, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(3, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(3, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(3, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(4, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(4, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(4, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(4, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(4, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(4, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(4, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(4, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(4, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(5, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(5, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(5, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(5, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(5, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(5, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(5, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(5, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(5, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(6, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(6, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(6, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(6, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(6, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(6, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(6, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(6, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(6, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(7, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(7, 3, 3.0f, 0.3f, 1.5f, 1, 61, 70), 
			new UpgradeInfo(7, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(7, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(7, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(7, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(7, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(7, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(7, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(8, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(8, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(8, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(8, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(8, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(8, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(8, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(8, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(8, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(9, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(9, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(9, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(9, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(9, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(9, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(9, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(9, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(9, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(10, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(10, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(10, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(10, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(10, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(10, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(10, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(10, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(10, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}, new[]
		{
			new UpgradeInfo(11, 2, 3.0f, 0.3f, 1.5f, 1, 60, 69), 
			new UpgradeInfo(11, 3, 3.0f, 0.3f, 1.5f, 0, 61, null), 
			new UpgradeInfo(11, 4, 3.0f, 0.3f, 1.5f, 0, 62, null), 
			new UpgradeInfo(11, 5, 3.0f, 0.3f, 1.5f, 0, 63, null), 
			new UpgradeInfo(11, 6, 3.0f, 0.6f, 2.0f, 0, 64, null), 
			new UpgradeInfo(11, 7, 5.0f, 0.6f, 2.0f, 0, 65, null), 
			new UpgradeInfo(11, 8, 5.0f, 0.6f, 2.0f, 0, 66, null), 
			new UpgradeInfo(11, 9, 5.0f, 0.6f, 2.0f, 0, 67, null), 
			new UpgradeInfo(11, 10, 5.0f, 0.6f, 2.0f, 0, 68, null)
		}
	};
}
