/*
 * Pause state. Enter stops the clock, swaps the racing window for the pause window, lets the
 * screen sleep and pauses the music. Help is stopped when pausing from Idle and suspended
 * otherwise.
 */
using UnityEngine;

public class RaceStatusPaused : RaceStatusItem
{
    #region STATES
    public RaceStatusPaused(RaceManager manager, RaceStatus value) : base(manager, value)
    {
    }


    public override void Enter(RaceStatus previous)
    {
        raceManager.StopTheTime();
        raceManager.raceUI.HideRacingWindow();
        raceManager.raceUI.ShowPauseWindow();

        raceManager.RestoreSleepMode();

        raceManager.raceSound.PauseBackgroundMusic();
        if (previous == RaceStatus.Idle)
        {
            raceManager.raceUI.StopHelp();
        }
        else
        {
            raceManager.raceUI.SuspendHelp();
        }
    }
    public override void Leave(RaceStatus next)
    {
        // The music stays paused when leaving for Idle.
        if (next != RaceStatus.Idle)
        {
            raceManager.raceSound.ResumeBackgroundMusic();
        }
    }
    #endregion
}
