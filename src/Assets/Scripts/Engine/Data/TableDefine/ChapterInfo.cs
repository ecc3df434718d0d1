using UnityEngine;

public class ChapterInfo{

	private int iD;
	private int preID;
	private bool isChapterLock;

	public ChapterInfo(int iD,int? pre){
		this.iD = iD;
		this.preID = pre==null?-1:(int)pre;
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

	public int ID {
		get {
			return iD;
		}
		set {
			iD = value;
		}
	}

	public int PreID {
		get {
			return preID;
		}
		set {
			preID = value;
		}
	}
}
