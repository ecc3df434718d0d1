/*
 * Shows the race mode introduction panel, with its intro animation and skip countdown. Start picks
 * the condition text, the suggested prop and the picture from the level config's mode type, then
 * hooks ShowPanel onto the first animation transform. Setup must be called first to store the
 * start-race callback. Skip invokes that callback, either from the buttons or when the five-second
 * countdown in Update runs out. Update advances one real-time clock that drives both the countdown
 * and the animations, and Suspend/Continue pause that clock.
 */
using UnityEngine;

/// <summary>
/// show race mode info & timer info
/// </summary>
public class RaceUI_ModeInfo : MonoBehaviour {
	private const int TIPS_COUNT = 3;
	// attributes 
	public GameObject rootPanel;
	public UITexture texMode;
	public UILabel labelModeTip;
	public UISprite imgTitle;
	public UILabel labelTitle;
	public UILabel labelCodition;
	public UILabel labelSuggest;
    public UISprite spriteSuggest;

	public GameObject btnHide;
    public GameObject btnSkip;
    public UILabel btnSkipLabel;
    public UILabel btnHideLabel;

    // animation
    public AnimationTransform[] animationTransforms;

	string modeCodition;
    string propInfo;
	string propSpriteName;
    RaceConst.RandomProperty randomProperty; 

	/// <summary>
	/// skip timer
	/// </summary>
	float toSkipTime;
	/// <summary>
	/// Real-time reference that Update measures each frame's increment from. Continue resets it so
	/// that paused time is not counted.
	/// </summary>
	float current_time;
    float increTime;
	bool suspend = false;
    /// <summary>
    /// Seconds left before the automatic skip. countDownAllSeconds keeps the last whole second
    /// shown, so the label is only rewritten when that second changes.
    /// </summary>
    float countDown;
    int countDownAllSeconds;

    UIEventListener.VoidDelegate startRace;
    public bool isShow = false;

    public static RaceUI_ModeInfo instance;
    private void Start() {
        current_time = Time.realtimeSinceStartup;
        toSkipTime = 0;

        string imgtip = null;
        // Any mode type other than 0 to 5 leaves the condition text and tip label unset and imgtip
        // null.
        switch (RaceManager.levelConfig.modeType)
        {
            case 3:
                modeCodition = string.Format(i18n.GetString(149), RaceManager.levelConfig.codition);
                randomProperty = RaceConst.RandomProperty.MANGENT;
                imgtip = "img_coin";
                labelModeTip.text = i18n.GetString(157);
                break;

            case 5:
                modeCodition = string.Format(i18n.GetString(151), RaceManager.levelConfig.codition);
                randomProperty = RaceConst.RandomProperty.NONE;
                imgtip = "img_drift";
                labelModeTip.text = i18n.GetString(159);
                break;

            case 2:
                modeCodition = string.Format(i18n.GetString(148), RaceManager.levelConfig.codition);
                randomProperty = RaceConst.RandomProperty.POWER;
                imgtip = "img_impact";
                labelModeTip.text = i18n.GetString(156);
                break;

            case 4:
                modeCodition = string.Format(i18n.GetString(150), RaceManager.levelConfig.codition);
                randomProperty = RaceConst.RandomProperty.POWER;
                imgtip = "img_survivor";
                labelModeTip.text = i18n.GetString(158);
                break;

            case 0:
                modeCodition = string.Format(i18n.GetString(146), RaceManager.levelConfig.codition);
                randomProperty = RaceConst.RandomProperty.NITRO;
                imgtip = "img_rank";
                labelModeTip.text = i18n.GetString(154);
                break;

            case 1:
                // Mode 1's condition is a time value, so it is formatted through
                // Utils.ConvertTime2String before being inserted.
                modeCodition = string.Format(i18n.GetString(147), Utils.ConvertTime2String(RaceManager.levelConfig.codition));
                randomProperty = RaceConst.RandomProperty.NITRO;
                imgtip = "img_time";
                labelModeTip.text = i18n.GetString(155);
                break;
        }

        // Title
        imgTitle.spriteName = RaceConst.modeTitleSprite[RaceManager.levelConfig.modeType];
        labelTitle.text = RaceConst.GetRaceModeName(RaceManager.levelConfig.modeType);
        labelCodition.text = modeCodition;

        // 道具
        GetPropInfo(randomProperty);
        labelSuggest.text = propInfo;
        spriteSuggest.spriteName = propSpriteName;
        
        texMode.mainTexture = Resources.Load("Textures/" + imgtip) as Texture2D;
        
        // The first animation transform calls ShowPanel. By ShowPanel's branches, a false flag
        // activates the root panel and a true flag sets up the buttons.
        animationTransforms[0].handler = ShowPanel;
    }

    /// <summary>
    /// show panel
    /// </summary>
    /// <param name="_"></param>
    /// <param name="flag"></param>
    public void ShowPanel(GameObject _, bool flag) {	
		if(!flag) {
            rootPanel.SetActive(true);
        }
		else {
            // The skip and hide buttons are shown only when the stored first-race flag for this
            // mode is false. OnDestroy writes false for the mode.
            bool firstshow = !GameSettings.GetFirstRaceOfMode((byte)RaceManager.levelConfig.modeType);
            btnHideLabel.text = i18n.GetString(153);
            // The "(5)" matches the countDown of 5 that EnableSkipButton sets just after.
            btnSkipLabel.text = i18n.GetString(152) + "(5)";

			EnableSkipButton(firstshow);
            isShow = true;
        }
	}

    /// <summary>
    /// Open Skip Button
    /// </summary>
    public void EnableSkipButton(bool flag)
    {
        btnHide.SetActive(flag);
        btnSkip.SetActive(flag);
        // The countdown restarts even when the buttons are hidden. Update only auto-skips while
        // btnSkip is active.
        countDown = 5;
        countDownAllSeconds = 0;
    }
    
    /// <summary>
	/// call when skip button clicked
	/// </summary>
	public void Skip() {
        // Moving the timeline to 5.5 passes the 2.2 to 5 window in which Update holds the
        // animations, so they resume from there.
        toSkipTime = 5.5f;
        btnHide.SetActive(false);
        btnSkip.SetActive(false);
		
		// startRace stays null until Setup is called.
		if(startRace != null) {
            startRace.Invoke(null);
		}
    }

    /// <summary>
    /// not show again
    /// </summary>
    public void NotShowAgain() {
        // The skip preference is stored before Skip runs, so it is saved even though Skip hides
        // the buttons.
        GameSettings.SetSkipModeIntroduce((byte)RaceManager.levelConfig.modeType, true);
        Skip();
    }

    /// <summary>
    /// Get the prop information
    /// </summary>
    /// <param name="randomProperty"></param>
    public void GetPropInfo(RaceConst.RandomProperty randomProperty)
    {
        switch (randomProperty)
        { 
            case RaceConst.RandomProperty.MANGENT:
                propSpriteName = "item_magnet";
                propInfo = string.Format(i18n.GetString(160), i18n.GetString(10));
                break;

            case RaceConst.RandomProperty.NITRO:
                propSpriteName = "item_n2o";
                propInfo = string.Format(i18n.GetString(160), i18n.GetString(8));
                break;

            case RaceConst.RandomProperty.POWER:
                propSpriteName = "item_dash";
                propInfo = string.Format(i18n.GetString(160), i18n.GetString(9));
                break;

            case RaceConst.RandomProperty.NONE:
            default:
                propSpriteName = null;
                propInfo = null;
                break;
        }
    }

    public void Setup(UIEventListener.VoidDelegate onStart) {
        startRace = onStart;
        // The static instance is set here rather than in Start and is cleared in OnDestroy.
        instance = this;
        isShow = false;
    }
    
    void OnDestroy() {
        instance = null;
        GameSettings.SetFirstRaceOfMode((byte)RaceManager.levelConfig.modeType, false);
    }

    private void Update() {
        if (suspend) { 
			return;
		}
        // Real time is used, so the timer ignores Time.timeScale.
        increTime = Time.realtimeSinceStartup - current_time;
        // skip count down
        if (countDown > 0)
        {
            countDown -= increTime;
            if (countDownAllSeconds != (int)countDown)
            {
                countDownAllSeconds = (int)countDown;
                // One is added so the label never shows zero. For example, countDown 4.3 truncates
                // to 4 and shows "(5)", and 0.4 shows "(1)".
                btnSkipLabel.text = i18n.GetString(152) + "(" + (countDownAllSeconds + 1) + ")";
            }
            if (countDown < 0 && btnSkip.activeSelf)
            {
                Skip();
            }
        }
        
        // Advancing by the increment equals setting it to now. This also happens on lagging
        // frames, so their time is dropped rather than carried into later frames.
        current_time += increTime;

        // tip: if increased more than 200 ms, we think game is lagging
		if (increTime > 0.2f) {
			return;
		}
        
        // animations
        if (toSkipTime < 2.2f || toSkipTime > 5f)
        {
            toSkipTime += increTime;
            for (int i = 0; i < animationTransforms.Length; i++) {
                animationTransforms[i].Update(toSkipTime);
            }
        }
    }
    
    /// <summary>
    /// pause the timer
    /// </summary>
    public void Suspend() {
        suspend = true;
    }
    /// <summary>
    /// continue the timer
    /// </summary>
    public void Continue() {
        suspend = false;
        // Without this reset, the whole paused span would arrive as one increment. That increment
        // would drain the countdown, and the lag check would drop it from the animations.
        current_time = Time.realtimeSinceStartup;
    }
}
