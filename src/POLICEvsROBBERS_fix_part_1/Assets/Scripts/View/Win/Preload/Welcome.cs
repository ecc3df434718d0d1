/*
 * Runs the startup screen. Awake sets the sound switches, Start works out the global UI scale
 * factors against a 540x960 reference, and Update loads PreloadScene once more than 1.1 seconds
 * have passed.
 */
using UnityEngine;

public class Welcome : MonoBehaviour 
{
    private float tWait = 1.1f;
    private float tCurr;

    public AudioSource sound;

	void Awake () 
    {
        // Only for pay route 14 do the sound and music switches follow IsMusicEnabled(). Other
        // routes keep their existing settings.
        if (Payment.m_curPayRouteID == 14)
        {
            if (CmBillingAndroid.Instance.IsMusicEnabled())
            {
                GameSettings.soundEffectSwitch = 1;
                GameSettings.musicSwitch       = 1;
                NGUITools.soundVolume          = 1.0f;
            }
            else
            {
                GameSettings.soundEffectSwitch = 0;
                GameSettings.musicSwitch       = 0;
                NGUITools.soundVolume          = 0f;
            }
        }
        PlatformAndroid.VerifyMono2();

        int enableSound = PlayerPrefs.GetInt("sound_switch", 1);
        if (enableSound == 0)
        {
            sound.enabled = false;
        }
	}

    void Start()
    {
        UMengConstant.CheckFirstLaunch();

        // This is the same test as width/height > 960/540: a wider screen shrinks y, otherwise x
        // shrinks. For example, 2400x1080 gives yScale 0.8 and 1024x768 gives xScale 0.75.
        // yScaleInverse always takes the factor that was computed.
        if ((float)540 / Screen.height > (float)960 / Screen.width)
        {
            Constant.xScale = 1.0f;
            Constant.yScale   = (float)960 * (float)Screen.height / ((float)540 * (float)Screen.width);
            Constant.yScaleInverse = Constant.yScale;
        }
        else
        {
            Constant.xScale = (float)540 * (float)Screen.width / ((float)960 * (float)Screen.height);
            Constant.yScale   = 1.0f;
            Constant.yScaleInverse = Constant.xScale;
        }
    }

    void Update()
    {
        tCurr += Time.deltaTime;
        if (tCurr > tWait)
        {
            Application.LoadLevel("PreloadScene");
        }
    }
}
