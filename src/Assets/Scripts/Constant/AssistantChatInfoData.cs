/// <summary>
/// Holds the fixed table of assistant chat lines, grouped by scene in a jagged array that
/// AssistantChatInfoModel.GetChatInfo searches. The integer constants give each entry its id. The
/// groups hold the main random lines, then the upgrade random lines, then one coup line for each
/// non-random method.
/// </summary>
public class AssistantChatInfoData{

	/// <summary>
	/// Ids run from 0 to 28 with no gaps across the three groups: 12 main lines, then 10 upgrade
	/// lines starting at 12, then 7 coup lines starting at 22.
	/// </summary>
	public const int upgrade_main_random_1=0;
	public const int upgrade_main_random_2=1;
	public const int upgrade_main_random_3=2;
	public const int upgrade_main_random_4=3;
	public const int upgrade_main_random_5=4;
	public const int upgrade_main_random_6=5;
	public const int upgrade_main_random_7=6;
	public const int upgrade_main_random_8=7;
	public const int upgrade_main_random_9=8;
	public const int upgrade_main_random_10=9;
	public const int upgrade_main_random_11=10;
	public const int upgrade_main_random_12=11;

	public const int upgrade_upgrade_random_1=12;
	public const int upgrade_upgrade_random_2=13;
	public const int upgrade_upgrade_random_3=14;
	public const int upgrade_upgrade_random_4=15;
	public const int upgrade_upgrade_random_5=16;
	public const int upgrade_upgrade_random_6=17;
	public const int upgrade_upgrade_random_7=18;
	public const int upgrade_upgrade_random_8=19;
	public const int upgrade_upgrade_random_9=20;
	public const int upgrade_upgrade_random_10=21;

	/// <summary>
	/// There is one coup id for each MethodEnum value from time to general, in enum order; random
	/// has no coup entry.
	/// </summary>
	public const int upgrade_coup_time=22;
	public const int upgrade_coup_rank=23;
	public const int upgrade_coup_impact=24;
	public const int upgrade_coup_survivor=25;
	public const int upgrade_coup_coin=26;
	public const int upgrade_coup_drift=27;
	public const int upgrade_coup_general=28;

	/// <summary>
	/// Equals the number of ids above: 12 + 10 + 7 = 29.
	/// </summary>
	public const int upgrade_total=29;

	/// <summary>
	/// GetChatInfo checks only the first element's scene, so every inner array must be non-empty
	/// and all its entries must share one scene. A line for a new scene needs a new group, not an
	/// entry in an existing group. Each text_id is its id + 642, so the table spans text ids 642 to
	/// 670.
	/// </summary>
	public static readonly AssistantChatInfo[][] dat=new AssistantChatInfo[][]{
		new AssistantChatInfo[]{
			new AssistantChatInfo(upgrade_main_random_1,"main","random",642),
			new AssistantChatInfo(upgrade_main_random_2,"main","random",643),
			new AssistantChatInfo(upgrade_main_random_3,"main","random",644),
			new AssistantChatInfo(upgrade_main_random_4,"main","random",645),
			new AssistantChatInfo(upgrade_main_random_5,"main","random",646),
			new AssistantChatInfo(upgrade_main_random_6,"main","random",647),
			new AssistantChatInfo(upgrade_main_random_7,"main","random",648),
			new AssistantChatInfo(upgrade_main_random_8,"main","random",649),
			new AssistantChatInfo(upgrade_main_random_9,"main","random",650),
			new AssistantChatInfo(upgrade_main_random_10,"main","random",651),
			new AssistantChatInfo(upgrade_main_random_11,"main","random",652),
			new AssistantChatInfo(upgrade_main_random_12,"main","random",653)
		},
		new AssistantChatInfo[]{
			new AssistantChatInfo(upgrade_upgrade_random_1,"upgrade","random",654),
			new AssistantChatInfo(upgrade_upgrade_random_2,"upgrade","random",655),
			new AssistantChatInfo(upgrade_upgrade_random_3,"upgrade","random",656),
			new AssistantChatInfo(upgrade_upgrade_random_4,"upgrade","random",657),
			new AssistantChatInfo(upgrade_upgrade_random_5,"upgrade","random",658),
			new AssistantChatInfo(upgrade_upgrade_random_6,"upgrade","random",659),
			new AssistantChatInfo(upgrade_upgrade_random_7,"upgrade","random",660),
			new AssistantChatInfo(upgrade_upgrade_random_8,"upgrade","random",661),
			new AssistantChatInfo(upgrade_upgrade_random_9,"upgrade","random",662),
			new AssistantChatInfo(upgrade_upgrade_random_10,"upgrade","random",663)
		},
		new AssistantChatInfo[]{
			new AssistantChatInfo(upgrade_coup_time,"coup","time",664),
			new AssistantChatInfo(upgrade_coup_rank,"coup","rank",665),
			new AssistantChatInfo(upgrade_coup_impact,"coup","impact",666),
			new AssistantChatInfo(upgrade_coup_survivor,"coup","survivor",667),
			new AssistantChatInfo(upgrade_coup_coin,"coup","coin",668),
			new AssistantChatInfo(upgrade_coup_drift,"coup","drift",669),
			new AssistantChatInfo(upgrade_coup_general,"coup","general",670)
		}
	};
}
