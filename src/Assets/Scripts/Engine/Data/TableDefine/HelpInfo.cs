/*
 * Holds one help entry: its ID and the integer indexes of its title and body text, all of which
 * can be changed through setters.
 */
using UnityEngine;

public class HelpInfo{

	private int iD;
	private int titleIdx;
	private int textIdx;

	public HelpInfo()
	{

	}

	public HelpInfo( int id,int titleIdx,int textIdx )
	{
		this.iD = id;
		this.titleIdx = titleIdx;
		this.textIdx = textIdx;
	}

	public int ID {
		get {
			return iD;
		}
		set {
			iD = value;
		}
	}

	public int TitleIdx {
		get {
			return titleIdx;
		}
		set {
			titleIdx = value;
		}
	}

	public int TextIdx {
		get {
			return textIdx;
		}
		set {
			textIdx = value;
		}
	}
}
