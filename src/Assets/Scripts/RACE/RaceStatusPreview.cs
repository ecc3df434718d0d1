/*
 * The race state before the countdown. On entry it resets the race UI and asks for a mode info
 * panel. If there is one, the state waits for the panel's start callback; if not, it advances at
 * once. Suspend and Continue pass through to the panel.
 */
using UnityEngine;

public class RaceStatusPreview : RaceStatusItem
{
    private RaceUI_ModeInfo modeInfo;
    #region STATES
    public RaceStatusPreview(RaceManager manager, RaceStatus value)
        : base(manager, value)
    {
    }

    public override void Enter(RaceStatus previous)
    {
        raceManager.raceUI.Reset();
        // 比赛模式介绍，点开始(或跳过)后进入倒数；没有介绍就直接倒数
        modeInfo = raceManager.raceUI.ShowRaceInfo();
        if (modeInfo != null)
        {
            modeInfo.Setup(OnStartRace);
        }
        else
        {
            MoveStatusNext();
        }
    }
    public override void Leave(RaceStatus next)
    {
        // A pause keeps the panel and modeInfo so that the preview can carry on after resuming.
        // Every other next state removes the panel.
        if (next != RaceStatus.Paused)
        {
            raceManager.raceUI.HideRaceInfo();
            modeInfo = null;
        }
    }

    public override void Suspend()
    {
        if (modeInfo != null)
        {
            modeInfo.Suspend();
        }
    }

    public override void Continue()
    {
        if (modeInfo != null)
        {
            modeInfo.Continue();
        }
    }

    private void OnStartRace(GameObject button)
    {
        MoveStatusNext();
    }
    #endregion
}
