/*
 * Runs the race tutorial overlay: an assistant chat label, a blinking "next" arrow, a fading
 * condition tip, particle-marked selector buttons, and calls that show or lift the race UI's own
 * controls. Setup must run first, because it wires screen clicks and stores the uiManager that the
 * control methods use. Screen taps reach the caller's listener only while clickState is zero;
 * otherwise they finish the chat text. BlingImgNext(float) is the per-frame tick for the arrow
 * swap, particle playback and tip fade, so the caller must feed it elapsed time.
 */
using UnityEngine;
using System.Text;

public class TutorialView : MonoBehaviour
{
    public GameObject cameraObject;
    public UITexture screen;
    public GameObject objAssistant;
    public RaceUI_LabelWriter labelChat;
    public UILabel labelCondition;
    public UISprite spriteImgNext;
    public ParticleSystem particleButtonSelector;
    public GameObject btnSkip;
    public GameObject turnLeftCollider;
    public GameObject turnRightCollider;
	public GameObject btnSelectorInput;
	public GameObject btnSelectorCamera;
	public GameObject btnSelectorProp;
	public UISprite regionSelectorLap;
	public UISprite regionSelectorMode;
    private bool isBlingImgNext;
    private float blingTimeImgnextLeft;
    private int currentSprite;
	public RaceUI_NGUI uiManager;

	private bool isAccessoriesClickable;
	private float particleTimer;
	/// <summary>
	/// Counter moved by the isClickable setter, not a flag: ShowAssistant takes it from 0 to -1,
	/// and ShowConditionTest brings it back to 0.
	/// </summary>
	private int clickState;
	private bool blingCondition;
	private UIWidget[] highlighter;
	private float speedCondition = 2f;

	/// <summary>
	/// The getter is true only at exactly -1. The setter adds or subtracts one rather than
	/// assigning, so repeated sets of the same value accumulate.
	/// </summary>
	public bool isClickable
	{
		get
		{
			return clickState == -1;
		}
		set
		{
			clickState += value ? 1 : -1;
		}
	}

    private UIEventListener.VoidDelegate touchListener;
    private static readonly string[] imgNextName = { "img_chat_next_1", "img_chat_next_2" };
	/// <summary>
	/// Replaces any earlier onClick on the screen, so taps on it only go through OnScreenClicked.
	/// </summary>
	public void Setup(RaceUI_NGUI uiManager, UIEventListener.VoidDelegate vd)
	{
		UIEventListener.Get(screen.gameObject).onClick = OnScreenClicked;
		touchListener = vd;
		this.uiManager = uiManager;
	}
	public void Show(bool bo)
	{
		cameraObject.SetActive(bo);
	}
	public void Suspend()
	{
		labelChat.Suspend();
		cameraObject.SetActive(false);
	}
	public void Continue()
	{
		labelChat.Continue();
	}
	public void OnScreenClicked(GameObject o)
	{
		if (touchListener != null)
		{
			// Taps are forwarded only at a count of exactly zero. At any other count, for example
			// -1 while a message is shown, a tap finishes the chat text if it is still writing.
			// With no listener set, taps do nothing.
			if(clickState ==0)
				touchListener(o);
			else if(labelChat.isWriteOver == false)
			{
				labelChat.ShowAll();
			}
		}
	}
	public void BlingImgNext(bool bo)
	{
        isBlingImgNext = bo;
        spriteImgNext.cachedGameObject.SetActive(bo);
	}
	/// <summary>
	/// Per-frame tick; time is the elapsed seconds since the last call.
	/// </summary>
	public void BlingImgNext(float time)
	{
		if(isBlingImgNext)
		{
			blingTimeImgnextLeft += time;
			
			// At 0.02 s per frame, the 26th frame reaches 0.52 and swaps the sprite. The reset to
			// 0 drops the 0.02 overflow.
			if(blingTimeImgnextLeft > 0.5f)
			{
				blingTimeImgnextLeft = 0;
				// Flips between index 0 and 1 of the two-name table.
				currentSprite = 1 - currentSprite;
				spriteImgNext.spriteName = imgNextName[currentSprite];
			}
		}
		
		if(isAccessoriesClickable)
		{
			particleTimer += time;
			// Plays the particles forward by the total time since ShowParticleButton reset the
			// timer.
			particleButtonSelector.Simulate(particleTimer);
		}
		if(blingCondition)
		{
			// At a speed of 2, a full fade takes 0.5 s. The alpha is clamped at 1 or 0 and the
			// direction reverses, so the tip pulses.
			labelCondition.alpha += time * speedCondition;
			if(labelCondition.alpha >= 1)
			{
				labelCondition.alpha = 1f;
				speedCondition = -speedCondition;
			}
			else if(labelCondition.alpha <= 0)
			{
				labelCondition.alpha = 0f;
				speedCondition = -speedCondition;
			}
		}
		
	}
    private void ShowConditionTest(GameObject o)
    {
		// Passed to labelChat.Setup as a callback. It undoes ShowAssistant's decrement, so taps
		// reach the listener again.
		isClickable = true;
		blingCondition = true;
		labelCondition.alpha = 1;
		speedCondition = 2f;
		labelCondition.gameObject.SetActive(true);
    }
	public void ShowAssistant(string msg)
	{
        // Also resets the tip: it is hidden and stops pulsing until the callback runs.
        labelChat.Setup(msg, ShowConditionTest);
		objAssistant.SetActive(true);
		isClickable =false;
		blingCondition = false;
		labelCondition.gameObject.SetActive(false);
    }
	public void HideAssistant()
	{
		objAssistant.SetActive(false);
    }
	public void ShowTip(string msg)
	{
		labelCondition.text = msg;
    }
	public void ShowSkipButton(bool isactive)
	{
		btnSkip.SetActive(isactive);
	}
	private void ShowParticleButton(GameObject o)
	{
		isAccessoriesClickable = true;
		particleTimer = 0f;
		particleButtonSelector.enableEmission = true;
		// A single particle system is shared, so showing another selector moves it off the
		// previous button.
		particleButtonSelector.transform.parent = o.transform;
		particleButtonSelector.transform.localPosition = Vector3.zero;
        particleButtonSelector.transform.localEulerAngles = Vector3.zero;
	}
	private void HideParticleButton()
	{
		particleButtonSelector.enableEmission = false;
		isAccessoriesClickable = false;
		particleTimer = 0f;
	}
	public void ShowSelector_Turn(bool isshow, UIEventListener.VoidDelegate vd)
	{
		turnLeftCollider.SetActive(isshow);
		turnRightCollider.SetActive(isshow);
		if(isshow)
		{
			UIEventListener.Get( turnLeftCollider).onClick = vd;
			UIEventListener.Get( turnRightCollider).onClick = vd;
		}
	}
    public void EnableScreenCollider(bool b, float alpha)
    {
        screen.GetComponent<BoxCollider>().enabled = b;
        screen.alpha = alpha;
    }
	public void ShowSelector_Input(UIEventListener.VoidDelegate vd)
	{
		btnSelectorInput.SetActive(true);
		UIEventListener.Get( btnSelectorInput).onClick = vd;
		ShowParticleButton(btnSelectorInput);
	}
	public void HideSelector_Input()
	{
		btnSelectorInput.SetActive(false);
		HideParticleButton();
	}
	public void ShowSelector_Camera(UIEventListener.VoidDelegate vd)
	{
		btnSelectorCamera.SetActive(true);
		UIEventListener.Get( btnSelectorCamera).onClick = vd;
		ShowParticleButton(btnSelectorCamera);
	}
	public void HidelSelector_Camera()
	{
		btnSelectorCamera.SetActive(false);
		HideParticleButton();
	}
	public void ShowSelector_Prop(Vector3 pos, UIEventListener.VoidDelegate vd)
	{
		btnSelectorProp.transform.localPosition = pos;
		btnSelectorProp.SetActive(true);
		UIEventListener.Get( btnSelectorProp).onClick = vd;
		ShowParticleButton(btnSelectorProp);
	}
	public void HideSelector_Prop()
	{
		btnSelectorProp.SetActive(false);
		HideParticleButton();
	}
	public void ShowSelector_InfoLap(bool isshow)
	{
		regionSelectorLap.gameObject.SetActive(isshow);
	}
	public void ShowSelector_InfoMode(bool isshow)
	{
		regionSelectorMode.gameObject.SetActive(isshow);
	}
	public void HilightSelectorObject(GameObject o, bool highlight)
	{
		// Kept in a field that each call overwrites.
		highlighter = o.GetComponentsInChildren<UIWidget>();
		// Shifting every child widget's depth by 300 draws it above the overlay; a later false
		// undoes it. Two true calls stack to +600, so calls should pair.
		int dlt = highlight? 300:-300;
		for(int i=0;i<highlighter.Length;++i)
		{
			highlighter[i].depth += dlt;
		}
	}
	public bool isScreenInputMode()
	{
		return uiManager.GetInputMode() == RaceUIBase.InputMode.INPUT_SCREEN;
	}
	public void ShowControl_InfoPanel(bool bo)
	{
        uiManager.infoPanel.SetActive(bo);
	}
	public void HiliControl_InfoPane(bool bo)
	{
        HilightSelectorObject(uiManager.infoPanel, bo);
	}
	public void ShowControl_SwitchInput(bool isshow)
	{
        uiManager.btnSwitchInput.SetActive(isshow);
	}
	public void HiliControl_SwitchInput(bool bo)
	{
		HilightSelectorObject(uiManager.btnSwitchInput.sprite, bo);
	}
	public void ShowControl_Camera(bool isshow)
	{
        uiManager.btnCamera.SetActive(isshow);
	}
	public void HiliControl_Camera(bool bo)
	{
		HilightSelectorObject(uiManager.btnCamera.sprite, bo);
	}
	public void ShowControl_Pause(bool isshow)
	{
        uiManager.btnPause.SetActive(isshow);
	}
	public void ShowControl_Nitro(bool isshow)
	{
        uiManager.itemNitro.SetActive(isshow);
	}
	public void HiliControl_Nitro(bool bo)
	{
        HilightSelectorObject(uiManager.itemNitro.gameObject, bo);
	}
	public void ShowControl_Super(bool isshow)
	{
        uiManager.itemSuper.SetActive(isshow);
	}
	public void HiliControl_Super(bool bo)
	{
        HilightSelectorObject(uiManager.itemSuper.gameObject, bo);
	}
	public void ShowControl_Magnent(bool isshow)
	{
        uiManager.itemMagnet.SetActive(isshow);
	}
	public void HiliControl_Magnet(bool isshow)
	{
        HilightSelectorObject(uiManager.itemMagnet.gameObject, isshow);
	}
	public void ShowControl_Turn(bool isshow)
	{
        uiManager.btnTurnLeft.SetActive(isshow);
        uiManager.btnTurnRight.SetActive(isshow);
	}
	public void HiliControl_Turn(bool bo)
	{
        HilightSelectorObject(uiManager.btnTurnLeft.target.gameObject, bo);
        HilightSelectorObject(uiManager.btnTurnRight.target.gameObject, bo);
	}
	public void BlingTurn(bool isshow)
	{
        float value = isshow ? 1 : 0;
        // Chained assignment gives both turn sprites the same alpha, fully shown or hidden.
        uiManager.spriteTurnRight.alpha = uiManager.spriteTurnLeft.alpha = value;
	}
	public void SkipTutorial()
	{
		// Opens a dialog with text from string 486, passing SkipTuto as its callback.
		ComponentConstant.CreateDialog(null, null, i18n.GetString(486), SkipTuto, null);
	}
	private void SkipTuto(GameObject o)
    {
		// Records the skip for the race step, marks both guides finished, then shows common scene
		// 0.
		UMengConstant.CheckFirstSkipGuide(AbstractGuide.StepEnum.race.ToString());
        GuideConstant.FinishGuideOne();
        GuideConstant.FinishGuideSimpleMain();
        SceneConstant.ShowCommonScene(0);
    }
}
