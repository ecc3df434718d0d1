/*
 * Describes one chapter by its ID and a predecessor index, which is -1 when none is given. It
 * reads its locked flag from GameSettings during construction. Several read-only aliases expose
 * the same two numbers and the flag.
 */
using UnityEngine;

public class ChapterInfo{

	private int iD;
	private int preID;
	private bool isChapterLock;

	public ChapterInfo(int iD,int? pre){
		this.iD = iD;
		this.preID = pre==null?-1:(int)pre;
		// Runs after iD and preID are assigned, because GetChapterLocked receives this instance
		// while it is still being constructed.
		this.IsChapterLock = GameSettings.GetChapterLocked(this);
	}

	public bool IsChapterLock {
		get {
			return isChapterLock;
		}
		set {
			isChapterLock = value;
		}
	}
	public bool isLocked { get { return isChapterLock; } set { isChapterLock = value; } }
	public bool locked { get { return isChapterLock; } }
	// 尚未开启的章节
	public bool isNew { get { return isChapterLock; } }

	// 章节ID，也是章节名称的文字ID
	public int chapterId {
		get {
			return iD;
		}
		set {
			iD = value;
		}
	}
	public int id { get { return iD; } }
	public int name { get { return iD; } }
	public int nameID { get { return iD; } }
	public string icon { get { return "ico_chapter_" + iD; } }

	public int PreID {
		get {
			return preID;
		}
		set {
			preID = value;
		}
	}
	// 前置序号即用钻石解锁本章的购买ID（BuyInfoData.UNLOCK_CHAPTER_x），第一章没有（-1），不会上锁
	public int chapterIndex { get { return preID; } }
	public int vs { get { return preID; } }
}
