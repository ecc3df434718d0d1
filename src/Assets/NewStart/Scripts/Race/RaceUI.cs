using UnityEngine;

public enum RaceStatus
{
    Invalid = -1, // 错误状态

    Idle = 0, // 初始化状态
    Ready = 1, // 准备速度状态
    Racing = 2, // 开始速度状态
    Paused = 3, // 暂停速度状态
    Stoped = 4, // 停止状态
}


public interface RaceUI
{

    //Need call after Start() & All init(game start)，called by RaceManager
    void Setup(RaceManager mgr);

    //after level restart，called by RaceManager
    void Reset();

    void ContinueRace();
    void RestartRace();

    //速度即将开始，倒数状态 速度将开始读秒，包括初始化界面3,2,1
    void ShowCountDown(int clock);

    //速度开始设置按钮界面
    void ShowSettingWindow();
    void HideSettingWindow();

    //速度开始记圈界面
    void ShowRacingWindow(bool showGo);
    void HideRacingWindow();

    //速度暂停界面
    void ShowPauseWindow();
    void HidePauseWindow();

    //速度结束界面
    void ShowFinishedWindow();
    void HideFinishedWindow();

    void NewLap(int lap);
    void NextCheckPoint(bool newLap);
    void ShowDangrous(bool show);//危险标志

    //速度开始界面，显示最棒成绩,音符顺序
    RaceUI_ModeInfo ShowRaceInfo();
    void HideRaceInfo();


    //道具
    void ShowSuperProp(RaceConst.RandomProperty prop);
    //金币
    void ShowCoinNum(int total);
    //碰撞
    void ShowCrashNum(int total);
    //漂移
    void ShowDriftNum(int total, int factor);
    void HideDriftNum(UIEventListener.FloatDelegate callback, int reason, int score);

    //新手引导，需要在速度开始前后显示指引内容
    void ShowHelp();
    void StopHelp();
    void SuspendHelp();
    void ContinueHelp();

    void FlashScreen();

    void ShowStatusText(string text);
}
