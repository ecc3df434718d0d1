/*
 * Runs the Ready state: a three-second intro with the clock stopped, after which it moves to the
 * state given at construction. Because Enter calls StopTheTime, all timing reads
 * Time.realtimeSinceStartup. A helper transform called preview is the camera target. ViewState
 * places it at the hero's camera point turned by a yaw offset, and Update spins it while showing
 * 3, 2 and 1. Leave gives the camera back to the hero car.
 */
using UnityEngine;

public class RaceStatusCountDown : RaceStatusItem
{
    private enum ViewStep{
        ViewSide = 0,
        ViewBack,
        ViewOther,
    };

    public float currentTime;
    private float enterTime;
    private ViewStep nextStep;

    private Transform preview = null;
    private float dumyChanged;
    private float lastFrameTime;
    #region STATES
    /// <summary>
    /// Creates the helper object whose transform the camera follows during the countdown.
    /// </summary>
    public RaceStatusCountDown(RaceManager manager, RaceStatus value)
        : base(manager, value)
    {
        if (preview == null)
        {
            GameObject previewObject = new GameObject("_PreviewObject");
            preview = previewObject.transform;
        }
    }


    public override void Enter(RaceStatus previous)
    {
        raceManager.StopTheTime();
        // Real-time start of the countdown. lastFrameTime is reset so the first frame's delta is
        // measured from here.
        currentTime = Time.realtimeSinceStartup;
        lastFrameTime = 0.0f;

        raceManager.raceSound.PlayToolSound(SoundController.SoundType.AUDIO_READYGO);
        raceManager.raceCamera.SetTarget(null, preview);
        raceManager.ScreenNeverSleep();
        
        ViewState(ViewStep.ViewSide, raceManager.heroCar.cameraPosition.position, raceManager.heroCar.cameraPosition.rotation, -200.0f);
        SoundController soundController = raceManager.raceSound;
        soundController.PlayToolSound( raceManager.totalPosition > 1? SoundController.SoundType.AUDIO_CARMULTI : SoundController.SoundType.AUDIO_CARSOLO);
		// 友盟统计。此事件并不一定跑完了动画。
		UMengConstant.CheckFirstIntoRaceAfterAnim();
    }
    public override void Leave(RaceStatus next)
    {
        raceManager.raceCamera.SetTarget( raceManager.heroCar, raceManager.heroCar.followPoint);
        // The start sound keeps playing only when the race actually begins.
        if (next != RaceStatus.Racing)
        {
            raceManager.raceSound.StopToolSound();
        }
        if (GameSettings.cameraType == 0)
        {
            raceManager.SetCameraView(false);
        }
    }

    /// <summary>
    /// Timeline in real seconds: 0 to 1 shows 3, 1 to 2 shows 2, 2 to 3 shows 1, and at 3 it shows
    /// 0 and moves on. Flashes fire every frame in the last 0.2 s of the first two steps. delta is
    /// the real time since the last frame, giving a spin of 30 degrees per second, then 10.
    /// </summary>
    public override void Update()
    {
        float realTime = Time.realtimeSinceStartup - currentTime;
        float delta = realTime - lastFrameTime;
        switch (nextStep)
        {
            case ViewStep.ViewSide:
                preview.Rotate(0.0f, 30.0f * delta, 0.0f);
                raceManager.raceUI.ShowCountDown(3);
                if (realTime > 0.8f)
                {
                    raceManager.raceUI.FlashScreen();
                }
                if (realTime >= 1.0f)
                {
                    ViewState(ViewStep.ViewBack, raceManager.heroCar.cameraPosition.position, raceManager.heroCar.cameraPosition.rotation, -120.0f);
                }
                break;
            case ViewStep.ViewBack:
                preview.Rotate(0.0f, 30.0f * delta, 0.0f);
                raceManager.raceUI.ShowCountDown(2);
                if (realTime > 1.8f)
                {
                    raceManager.raceUI.FlashScreen();
                }
                if (realTime >= 2.0f)
                {
                    raceManager.raceUI.FlashScreen();
                    ViewState(ViewStep.ViewOther, raceManager.heroCar.cameraPosition.position, raceManager.heroCar.cameraPosition.rotation, -20.0f);
                }
                break;
            case ViewStep.ViewOther:
                preview.Rotate(0.0f, 10.0f * delta, 0.0f);
                raceManager.raceUI.ShowCountDown(1);
                if (realTime >= 3.0f)
                {
                    raceManager.raceUI.ShowCountDown(0);
                    MoveStatusNext();
                }
                break;
            default:
                break;
        }
        lastFrameTime = realTime;

        // Forced, because deltaTime is 0 while time is stopped and an unforced call would not
        // re-sort.
        raceManager.UpdateStandings( true);
    }
    private void ViewState(ViewStep step, Vector3 position, Quaternion rotation, float delt)
    {
        nextStep = step;
        dumyChanged = 0.0f;
        enterTime = Time.realtimeSinceStartup;

        preview.position = position;
        preview.rotation = rotation;
        if (delt != 0.0f)
        {
            preview.Rotate(0.0f, delt, 0.0f);
        }
        raceManager.raceCamera.Reset();
    }
    #endregion
}
