/// <summary>
/// Lists chapters 131 to 136. The first and last pass null, so their predecessor index is -1.
/// </summary>
public class ChapterInfoData
{
	// 章节表
	public static readonly ChapterInfo[] listChapterInfo = new ChapterInfo[]{
		new ChapterInfo(131,null),

		new ChapterInfo(132,0),
		new ChapterInfo(133,1),
		new ChapterInfo(134,2),
		new ChapterInfo(135,3),

		new ChapterInfo(136,null),
	};
}
