/// <summary>
/// Finds the CRASH_PARAM row whose first entry has the given pid and counts its levels from the
/// entries' PhaseCount.
/// </summary>
public class UpgradeInfoModel
{
	// pidから破損ステータスの情報を取得する
	public static UpgradeInfo[] GetUpgradeArray(int pid)
	{
		for (int i = 0; i < UpgradeInfoData.CRASH_PARAM.Length; i++)
		{
			if (pid == UpgradeInfoData.CRASH_PARAM[i][0].Pid)
			{
				return UpgradeInfoData.CRASH_PARAM[i];
			}
		}
		return new UpgradeInfo[] { };
	}

	// 破損ステータスの最大レベルを取得する
	public static int GetCrashLevelCount(UpgradeInfo[] array)
	{
		// Starts at 1 and adds one per positive PhaseCount: the pid 0 row gives 3, and an empty
		// array gives 1.
		int count = 1;

		foreach (UpgradeInfo v in array)
	    {
			if (v.PhaseCount > 0)
			{
				count++;
			}
	    }

		return count;
	}
}
