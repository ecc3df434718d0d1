/// <summary>
/// Static mode table in which each entry's id equals its array position, 0 through 5. The index
/// constants therefore work directly as ids for ModeInfoModel.GetModeInfo and as array indexes.
/// </summary>
public class ModeInfoData {
	public const int TYPE_RANK_INDEX = 0;
	public const int TYPE_TIME_INDEX = 1;
	public const int TYPE_IMPACT_INDEX = 2;
	public const int TYPE_COIN_INDEX = 3;
	public const int TYPE_SURVIVOR_INDEX = 4;
	public const int TYPE_DRIFT_INDEX = 5;
	public const int TYPE_TIME_TRIAL_INDEX = 6;

	public static readonly ModeInfo[] listModeInfo = new ModeInfo[] {
		new ModeInfo( TYPE_RANK_INDEX, 	139, "ico_mode_rank", 	146 ),
		new ModeInfo( TYPE_TIME_INDEX, 	140, "ico_mode_time", 	147 ),
		new ModeInfo( TYPE_IMPACT_INDEX, 141, "ico_mode_impact",148 ),
		new ModeInfo( TYPE_COIN_INDEX, 	142, "ico_mode_coin", 	149 ),
		new ModeInfo( TYPE_SURVIVOR_INDEX, 143, "ico_mode_survivor",150 ),
		new ModeInfo( TYPE_DRIFT_INDEX, 144, "ico_mode_drift", 	151 )
	};
}
