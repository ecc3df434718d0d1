/*
 * Serves the assistant's level data from the static AssistantInfoData.dat table, whose entries are
 * indexed by level minus one. It caches the table size, the top-level entry and the current
 * level's entry. It upgrades the current entry in place and works out what the next level adds.
 */
using UnityEngine;

public class AssistantInfoModel{

	/// <summary>
	/// -1 marks the count as not yet read; the table length is cached on first access.
	/// </summary>
	private static int _max_total=-1;
	public static int max_total{ get {
			if (_max_total<0) {
				_max_total = AssistantInfoData.dat.Length;
			}
			return _max_total;
		}
	}

	public static int specialAssistantLevel { get { return max_total; } }

	private static AssistantInfo _max_info;
	public static AssistantInfo max_info{ get { 
			if (_max_info == null) {
				// The last table entry describes the highest level.
				_max_info = AssistantInfoData.dat [max_total - 1];
			}
			return _max_info;
		} 
	}

	private static AssistantInfo _current;
	public static AssistantInfo current{get{ 
			if (_current == null) {
				// Cached on first read, so later level changes reach it only through
				// UpgradeAssistant.
				_current = AssistantInfoData.dat [GameSettings.AssistantLevel - 1];
			}
			return _current; 
		}
	}

	public static AssistantInfo instance{ get { return current; } }

	public static void UpgradeAssistant(){
        AssistantInfo info = current;
        if (GameSettings.AddAssistantLevel()) {
            // The cached object is upgraded with the new level's entry rather than being replaced,
            // so anyone holding current sees the change.
            info.Upgrade(AssistantInfoData.dat[GameSettings.AssistantLevel - 1]);
        }
	}

	public static AssistantInfo NextAssistantInfo(){
		int level = GameSettings.AssistantLevel + 1;
		if (level > max_total) {
			return null;
		}
		// Because levels start at 1, index AssistantLevel is the next level's entry.
		AssistantInfo info = AssistantInfoData.dat [GameSettings.AssistantLevel];
		AssistantInfo curr = AssistantInfoData.dat [GameSettings.AssistantLevel - 1];
		// Holds per-stat increases, not totals: for example, an n2o_time of 2 now and 2.5 next
		// gives 0.5, while id and buy_id come from the next level.
		AssistantInfo next = new AssistantInfo (
			info.id, info.n2o_time - curr.n2o_time,
			info.dash_time - curr.dash_time, info.magnet_time - curr.magnet_time,
			info.times - curr.times, info.buy_id);
		return next;
	}
}
