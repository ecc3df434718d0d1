/*
 * Keeps the mode-specific race HUD in step with the hero's RaceRegister and the checkpoint timer.
 * Reset writes the mode icon, name, tip and total positions, and shows the time label only when
 * checkpoints exist. Update copies the lap each frame but rewrites the position and time labels
 * only when their values change. CreateRaceMode also registers the new instance as
 * raceManager.raceMode.
 */
using UnityEngine;

/// <summary>
/// 比赛界面上随比赛模式变化的部分：模式、名次、剩余时间、检查点
/// </summary>
public class RaceUI_Mode
{
	// 当前圈(从0开始)
	public int iLap;
	protected int modeType;
	protected RaceUI_NGUI ui;
	protected RaceManager raceManager;
	protected WMCar_4 player;
	/// <summary>
	/// -1 can never equal a real position (at least 1) or a left time (at least 0), so the first
	/// Update always writes both labels.
	/// </summary>
	private int lastPosition = -1;
	private int lastLeftTime = -1;

	public RaceUI_Mode(int modeType, RaceUI_NGUI ui, RaceManager raceManager, WMCar_4 player)
	{
		this.modeType = modeType;
		this.ui = ui;
		this.raceManager = raceManager;
		this.player = player;
	}

	public static RaceUI_Mode CreateRaceMode(int modeType, RaceUI_NGUI ui, RaceManager raceManager, WMCar_4 player)
	{
		RaceUI_Mode mode = new RaceUI_Mode(modeType, ui, raceManager, player);
		raceManager.raceMode = mode;
		return mode;
	}

	public virtual void Reset()
	{
		iLap = 0;
		lastPosition = -1;
		lastLeftTime = -1;
		ui.spriteRaceMode.spriteName = RaceConst.GetRaceModeIcon(modeType);
		ui.labelRaceMode.text = RaceConst.GetRaceModeName(modeType);
		ui.labelRaceTip.text = RaceConst.GetRaceModeTip(modeType);
		ui.labelPositionTotal.text = "/" + raceManager.totalPosition;
		ui.labelRaceLeftTime.cachedGameObject.SetActive(raceManager.checkPoints != null);
		ui.label10Sec.SetActive(false);
	}

	public virtual void Update(float deltaTime)
	{
		RaceRegister register = player.raceRegister;
		iLap = register.lapCount;
		// The register's zero-based position is shown one-based: 0 shows "1".
		int position = register.position + 1;
		if (position != lastPosition)
		{
			lastPosition = position;
			ui.labelPosition.text = position.ToString();
		}
		if (raceManager.checkPoints != null)
		{
			// Rounds up and clamps at 0. Progress 10.01 shows 11 with no warning, 9.99 shows 10
			// and turns on the ten-second mark, and -3 shows 0.
			int leftTime = Mathf.Max(0, Mathf.CeilToInt(raceManager.checkPoints.Progress));
			if (leftTime != lastLeftTime)
			{
				lastLeftTime = leftTime;
				ui.labelRaceLeftTime.text = leftTime.ToString();
				ui.label10Sec.SetActive(leftTime <= 10);
			}
		}
	}

	// 经过检查点(或新一圈)，加时间
	public virtual void NextCheckPoint(bool newLap)
	{
		if (raceManager.checkPoints != null)
		{
			raceManager.checkPoints.NextCheckPoint(newLap);
		}
	}
}
