/*
 * Holds one stage's rewards: three placement amounts scaled from one base, coins, experience, and
 * two weighted treasure lists built from string keys by TreasureInfoModel. Each read of
 * Stage1Award or Stage2Award draws a new random treasure from its list.
 */
using UnityEngine;

public class AwardInfo{
	public const float AWARD_FOR_GOLD = 1f;
	public const float AWARD_FOR_SILVER = 0.7f;
	public const float AWARD_FOR_BRONZE = 0.5f;

	private int iD;

	/// <summary>
	/// The constructor fills only slots 0 to 2. The other three stay 0, and an index outside 0 to 5
	/// throws.
	/// </summary>
	private int[] awardResult = new int[6];
	private int awardCoin;
	private TreasureInfo[] treasureStage1;
	private TreasureInfo[] treasureStage2;

	private int awardExp;
	
	public AwardInfo()
	{
		
	}
	
	public AwardInfo( int id,int awardForGold,int awardCoin,string treasureStage1,string treasureStage2,int awardExp )
	{
		iD = id;
		// The cast truncates toward zero. For a base of 750, the gold slot gets 750 and the bronze
		// slot gets 375.
		awardResult[0] = (int)(awardForGold*AWARD_FOR_GOLD);
		awardResult[1] = (int)(awardForGold*AWARD_FOR_SILVER);
		awardResult[2] = (int)(awardForGold*AWARD_FOR_BRONZE);

		this.awardCoin = awardCoin;
		this.treasureStage1 = TreasureInfoModel.GetTreasureArray(treasureStage1);
		this.treasureStage2 = TreasureInfoModel.GetTreasureArray(treasureStage2);


		this.awardExp = awardExp;
	}

	public int GetAward2Result( int index ){
		return awardResult[index];
	}

	public TreasureInfo Stage1Award
	{
		get{
			return getAward( treasureStage1 );
		}
	}

	public TreasureInfo Stage2Award
	{
		get{
			return getAward( treasureStage2 );
		}
	}

	private TreasureInfo getAward( TreasureInfo[] treasureArray ){

		// The int overload of Random.Range excludes its upper bound, so the roll is 1 to 99.
		int percent = UnityEngine.Random.Range( 1,100 );
		int result = 0;
		// Walks a running total of stageProb. With weights 30 and 70, rolls 1 to 30 pick the first
		// entry and 31 to 99 pick the second. If the weights sum to less than the roll, null is
		// returned.
		for (int i = 0; i < treasureArray.Length; i++) {
			result += treasureArray[i].stageProb;
			if( percent <= result )
			{
				return treasureArray[i];
			}
		}
		return null;
	}

	public int ID {
		get {
			return iD;
		}
		set {
			iD = value;
		}
	}

	// 奖励所属关卡（与关卡ID相同）
	public int level { get { return iD; } }

	public int[] AwardResult {
		get {
			return awardResult;
		}
		set {
			awardResult = value;
		}
	}

	public int[] awards { get { return awardResult; } }

	public int AwardCoin {
		get {
			return awardCoin;
		}
		set {
			awardCoin = value;
		}
	}

	// 刷新记录的奖励
	public int breakAward { get { return awardCoin; } }

	public TreasureInfo[] TreasureStage1 {
		get {
			return treasureStage1;
		}
		set {
			treasureStage1 = value;
		}
	}

	public TreasureInfo[] TreasureStage2 {
		get {
			return treasureStage2;
		}
		set
		{
			treasureStage2 = value;
		}
	}

	public int AwardExp {
		get {
			return awardExp;
		}
		set {
			awardExp = value;
		}
	}
}
