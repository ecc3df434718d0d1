/*
 * Works out what a race earns from the level and the score: medals, win, new record, coin parts,
 * chest contents and the buy entry for the purple chest. All of it is computed once in the
 * constructor, which reads the saved record and the guide state. Save then stores the play count,
 * medal, record, coins and pass counts, and reports tasks. After a loss, Save writes only the play
 * count and the tasks.
 */
using UnityEngine;

// 比赛结果：奖章、纪录、金币、宝箱
public class ResultInfo
{
	// 奖章数对应的宝箱数
	public const int TREASURE_COUNT = 3;

	// 各模式成绩的文字：名次、时间、撞毁、金币、生命、漂移
	private static readonly int[] SCORE_TEXT_ID = new int[] { 266, 268, 271, 273, 275, 277 };

	public LevelInfo levelInfo;
	public int score;						//本次成绩（按比赛模式）
	public bool isArrived;					//是否到达终点
	public int medal;						//获得的奖章数
	public bool isWin;
	public bool isNewRecord;
	public bool isFirstPass;
	public int passCoin;					//过关奖励
	public int recordCoin;					//刷新记录
	public int pickupCoin;					//捡金币数
	public int additionCoin;				//金币加成
	public TreasureInfo[] treasures;		//每个奖章开启一个宝箱
	public TreasureInfo importantTreasure;	//紫色宝箱
	public int importantBuyId;
	public bool isImportantFree;

	public ResultInfo(LevelInfo levelInfo, int score, bool isArrived, int pickupCoin)
	{
		this.levelInfo = levelInfo;
		this.score = score;
		this.isArrived = isArrived;
		// With no arrival the medal count is 0, so not reaching the finish is always a loss.
		this.medal = isArrived ? GetMedal(levelInfo, score) : 0;
		this.isWin = this.medal > 0;
		// It is a first pass when the level had no medals stored before this win.
		this.isFirstPass = this.isWin && levelInfo.medalCount <= 0;

		float record = GameSettings.GetLevelRecord(levelInfo.levelId);
		// A negative stored record counts as none, so any win sets a record. In time mode with a
		// record of 95, a score of 90 is a new record; in coin mode with a record of 300, a score
		// of 250 is not.
		this.isNewRecord = this.isWin && (record < 0 || (IsLowerBetter(levelInfo.mode) ? score < record : score > record));

		// Losses and levels without an award keep this empty array, so no medal chests are shown.
		this.treasures = new TreasureInfo[0];
		if (this.isWin)
		{
			this.pickupCoin = pickupCoin;
			AwardInfo award = levelInfo.award;
			if (null != award)
			{
				// The argument falls as medals rise: 3 medals pass 0 and 1 medal passes 2.
				this.passCoin = award.GetAward2Result(TREASURE_COUNT - this.medal);
				this.recordCoin = this.isNewRecord ? award.AwardCoin : 0;
				this.treasures = new TreasureInfo[this.medal];
				for (int i = 0; i < this.medal; i++)
				{
					// Every medal chest points to the same Stage1Award object.
					this.treasures[i] = award.Stage1Award;
				}
				this.importantTreasure = award.Stage2Award;
			}
			// The bonus is truncated to an integer; for example, passCoin 500 with times 0.2 gives
			// 100. Without an award, passCoin is 0 and so is the bonus.
			this.additionCoin = (int)(this.passCoin * AssistantInfoModel.current.times);
		}

		// 新手引导时紫色宝箱免费开启，否则按所在章节花费钻石
		this.isImportantFree = GuideConstant.NeedShowGuideOne();
		// The offset starts at list position minus one and is clamped. Chapters at positions 0 and
		// 1, and a chapter missing from the list (IndexOf -1), all use OPEN_TREASURE_L1. Later
		// chapters step up and stop at OPEN_TREASURE_L5.
		if (this.isImportantFree)
		{
			this.importantBuyId = BuyInfoData.OPEN_TREASURE_FREE;
		}
		else
		{
			int chapter = LevelInfoModel.listChapterId.IndexOf(levelInfo.chapterId) - 1;
			this.importantBuyId = BuyInfoData.OPEN_TREASURE_L1 + Mathf.Clamp(chapter, 0, BuyInfoData.OPEN_TREASURE_L5 - BuyInfoData.OPEN_TREASURE_L1);
		}
	}

	// 名次和时间越小越好，其它模式越大越好
	public static bool IsLowerBetter(int mode)
	{
		// Modes 0 (rank) and 1 (time) are lower-is-better; every other mode is higher-is-better.
		return mode == 0 || mode == 1;
	}

	// 铜牌条件得3颗奖章，银牌2颗，金牌（过关条件）1颗
	public static int GetMedal(LevelInfo levelInfo, int score)
	{
		// The conditions are checked from copper to gold, and the first one met returns 3 minus
		// its index. A condition of 0 or less is skipped. For example, in time mode with
		// conditions 60, 80 and 100, a score of 75 fails copper, meets silver and gets 2 medals.
		int[] conditions = new int[] { levelInfo.condition_copper, levelInfo.condition_silver, levelInfo.condition_gold };
		for (int i = 0; i < conditions.Length; i++)
		{
			int condition = conditions[i];
			if (condition > 0 && (IsLowerBetter(levelInfo.mode) ? score <= condition : score >= condition))
			{
				return conditions.Length - i;
			}
		}
		return 0;
	}

	public int totalCoin
	{
		// After a loss none of the parts is set, so the total is 0.
		get { return passCoin + recordCoin + pickupCoin + additionCoin; }
	}

	public string scoreString
	{
		get
		{
			if (levelInfo.mode == 1)
			{
				return string.Format(i18n.GetString(SCORE_TEXT_ID[1]), Utils.ConvertTime2String(score));
			}
			// SCORE_TEXT_ID is indexed by the level mode, so the mode must be between 0 and 5;
			// time mode formats the score as a time string.
			return string.Format(i18n.GetString(SCORE_TEXT_ID[levelInfo.mode]), score);
		}
	}

	// 保存结果：奖章、纪录、金币
	public void Save()
	{
		// The play count goes up on every result, whether a win or a loss.
		GameSettings.AddLevelPlayCount(levelInfo.levelId);
		if (!isWin)
		{
			SaveTasks();
			return;
		}
		// SetLevelMedal runs before SaveTasks, so the accumulated medal task reads CountMedal only
		// after this race's medals have been stored.
		GameSettings.SetLevelMedal(levelInfo, medal);
		if (isNewRecord)
		{
			GameSettings.SetLevelRecord(levelInfo.levelId, score);
		}
		GameSettings.AddCountCoin(totalCoin);
		if (isFirstPass)
		{
			if (levelInfo.isSpecial)
			{
				GameSettings.AddSpecialLevelPassCount();
			}
			else
			{
				GameSettings.AddNormalLevelPassCount();
			}
		}
		UMengConstant.CheckFirstPassRace(levelInfo, medal);
		SaveTasks();
	}

	// 任务（关卡已通过时才算）：过关、奖章（本局和累计），本局的氮气距离、撞毁、金币、生命（求生模式）、漂移
	private void SaveTasks()
	{
		// The hero car's register is read from RaceManager, so Save must run while the race
		// objects still exist.
		RaceRegister register = RaceManager.instance.heroCar.raceRegister;
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.level_pass.ToString(), levelInfo.levelId);
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), medal);
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.medal_amount.ToString(), GameSettings.CountMedal);
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.n2o_distance.ToString(), register.crnitropoints);
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.impact_amount.ToString(), register.crashCount);
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.coin_amount.ToString(), register.coinCount);
		// The lives task is reported only in survivor mode.
		if (levelInfo.mode == (int)GameConstant.ModeEnum.survivor)
		{
			TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.life_save.ToString(), register.lives);
		}
		TaskInfoModel.CompleteTask4Level(levelInfo, TaskInfo.ScopeEnum.inning.ToString(), TaskInfo.ConditionEnum.more.ToString(), TaskInfo.TypeEnum.drift_distance.ToString(), register.crmypoints);
	}
}
