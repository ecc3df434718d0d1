/// <summary>
/// GetModeInfo searches ModeInfoData.listModeInfo linearly by ID and returns the first match, or
/// null if none matches.
/// </summary>
public class ModeInfoModel {
	public ModeInfoModel () {

	}

	public static ModeInfo GetModeInfo( int id ) {
		foreach( ModeInfo modeInfo in ModeInfoData.listModeInfo ) {
			if ( id == modeInfo.ID ) {
				return modeInfo;
			}
		}
		return null;
	}
}
