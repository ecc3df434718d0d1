/*
 * On entry it first updates standings as final (true), then calls the finish hook, stops help,
 * hides the racing window, stops the music and shows results. Leaving removes the results window.
 */
using UnityEngine;

public class RaceStatusStoped : RaceStatusItem
{
    #region STATES
    public RaceStatusStoped(RaceManager manager, RaceStatus value)
        : base(manager, value)
    {
    }

    public override void Enter(RaceStatus previous)
    {
        raceManager.UpdateStandings(true);
        raceManager.OnRaceFinished();
        raceManager.raceUI.StopHelp();
        raceManager.raceUI.HideRacingWindow();
        raceManager.raceSound.StopBackgroundMusic();
        raceManager.raceUI.ShowFinishedWindow();
    }
    public override void Leave(RaceStatus next)
    {
        raceManager.raceUI.HideFinishedWindow();
    }
    #endregion
}
