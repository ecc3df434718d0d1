/// <summary>
/// Returns the first group whose first entry's PlayerId equals levelId, otherwise an empty array,
/// never null.
/// </summary>
public class PlayerInfoModel {

	// 关卡的对手列表（PlayerInfoData按关卡ID分组）
	public static PlayerInfo[] GetPlayerList( int levelId ) {
		foreach ( PlayerInfo[] players in PlayerInfoData.Levels ) {
			if ( players.Length > 0 && players [ 0 ].PlayerId == levelId ) {
				return players;
			}
		}
		return new PlayerInfo[ 0 ];
	}
}
