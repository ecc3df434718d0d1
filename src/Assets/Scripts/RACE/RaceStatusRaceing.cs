/*
 * The active racing state. On entry it resumes race time and keeps the screen awake, then either
 * restores the racing UI after a pause or, on a fresh start, plays the music and calls
 * OnRaceStart. Each frame it refreshes standings and the lap plane. Suspend and Continue stop and
 * restart time without opening the pause screen.
 */
using UnityEngine;

public class RaceStatusRaceing : RaceStatusItem
{
    private bool suspended = false;
    #region STATES
    public RaceStatusRaceing(RaceManager manager, RaceStatus value)
        : base(manager, value)
    {
    }

    public override void Enter(RaceStatus previous)
    {
        // Entering always resumes time, so any earlier suspension is cleared here.
        suspended = false;
        raceManager.ResumeTheTime();
        raceManager.ScreenNeverSleep();
        // After a pause, the racing window comes back without the GO and help carries on. Only a
        // first entry shows GO and starts the race.
        if (previous == RaceStatus.Paused)
        {
            raceManager.raceUI.HidePauseWindow();
            raceManager.raceUI.ShowRacingWindow(false);
            raceManager.raceUI.ContinueHelp();
        }
        else
        {
            raceManager.raceUI.ShowRacingWindow(true);
            raceManager.raceSound.PlayBackgroundMusic();
            raceManager.raceSound.PlayModeSound();
            raceManager.OnRaceStart();
        }
    }

    public override void Update()
    {
        raceManager.UpdateStandings(false);
        raceManager.UpdateLapPlane();
    }

    //新手引导或购买提示时，暂停比赛但不进入暂停界面
    public override void Suspend()
    {
        suspended = true;
        raceManager.StopTheTime();
    }

    public override bool IsSuspended()
    {
        return suspended;
    }

    public override void Continue()
    {
        // Continue without an earlier Suspend does nothing, so time is never resumed twice.
        if (suspended)
        {
            suspended = false;
            raceManager.ResumeTheTime();
        }
    }
    #endregion
}
