/*
 * Tracks tutorial progress by reading and writing flags held in GameSettings. Each NeedShow check
 * treats a flag value of -1 as not yet done, and each Finish call hands the change to the matching
 * GameSettings method. The simple-guide checks also require guideSimpleSwitch to be -1.
 * FinishGuideThree and FinishGuideSimple also complete the overall guide_base task through
 * TaskInfoModel.
 */
using GameEnum;

public class GuideConstant
{
    public enum DirectionEnum
    {
        NONE,
        LEFT,
        TOP,
        RIGHT,
        BOTTOM
    }

	// 新手引导是否还未完成
	public static bool IS_NEED_GUIDE
	{
		get
		{
			return NeedShowGuideOne();
		}
	}

	// 新手引导完成后开放的功能（试驾等）
	public static bool ENABLE
	{
		get
		{
			return !IS_NEED_GUIDE;
		}
	}

	public static bool isGuideMainDone
	{
		get
		{
			return !NeedShowGuideSimpleMain();
		}
	}

	public static bool guideSimpleOpen
	{
		get
		{
			// Requires exactly 1, while every simple NeedShow check below requires -1. Any other
			// switch value leaves the simple guide neither open nor shown.
			return GameSettings.guideSimpleSwitch == 1;
		}
	}

	public static bool NeedShowGuideOne()
	{
		// True only while all three part flags are still -1. Once any of them holds another value,
		// the first guide counts as done and ENABLE becomes true.
		return GameSettings.guidePartOne == -1 && GameSettings.guidePartTwo == -1 && GameSettings.guidePartThree == -1;
	}

	public static void FinishGuideOne()
	{
		GameSettings.FinishGuideOne();
	}

	public static bool NeedShowGuideTwo()
	{
		return false;
	}

	public static void FinishGuideTwo()
	{
		GameSettings.FinishGuideTwo();
	}

	public static bool NeedShowGuideThree()
	{
		return false;
	}

	public static void FinishGuideThree()
	{
		GameSettings.FinishGuideThree();
		// Marks the overall guide_base task complete. FinishGuideSimple makes the same call, so
		// either path satisfies the task.
		TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString(), null);
	}

	public static bool NeedShowGuideSimpleResultWin()
	{
		// Reads the selected level's levelSimpleFlag before the settings flags, so a level must
		// already be selected when this is asked.
		return LevelInfoModel.GetSelected().levelSimpleFlag && GameSettings.guideSimpleSwitch == -1 && GameSettings.guideSimple == -1;
	}

	public static void FinishGuideSimpleResultWin()
	{
		GameSettings.FinishGuideSimpleResultWin();
	}

	public static bool NeedShowGuideSimpleLevel()
	{
		return GameSettings.guideSimpleSwitch == -1 && GameSettings.guideSimpleLevel == -1;
	}

	public static void FinishGuideSimpleLevel()
	{
		GameSettings.FinishGuideSimpleLevel();
	}

	public static bool NeedShowGuideSimpleCar()
	{
		return GameSettings.guideSimpleSwitch == -1 && GameSettings.guideSimpleCar == -1;
	}

	public static void FinishGuideSimpleCar()
	{
		GameSettings.FinishGuideSimpleCar();
	}

	public static bool NeedShowGuideSimpleCarEquip()
	{
		return GameSettings.guideSimpleSwitch == -1 && GameSettings.guideSimpleCarEquip == -1;
	}

	public static void FinishGuideSimpleCarEquip()
	{
		GameSettings.FinishGuideSimpleCarEquip();
	}

	public static bool NeedShowGuideSimpleMain()
	{
		// Unlike the other simple checks, this one also requires bigVersionFlag to be 1.
		// isGuideMainDone is its negation, so isGuideMainDone reads true whenever that flag is not
		// 1.
		return GameSettings.guideSimpleSwitch == -1 && GameSettings.guideSimpleMain == -1 && 1 == GameSettings.bigVersionFlag;
	}

	public static void FinishGuideSimpleMain()
	{
		GameSettings.FinishGuideSimpleMain();
		// Finishing the main step ends the whole simple guide, including its task completion.
		GuideConstant.FinishGuideSimple();
	}

	public static void FinishGuideSimple()
	{
		GameSettings.FinishGuideSimple();
		TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString(), null);
	}
}
