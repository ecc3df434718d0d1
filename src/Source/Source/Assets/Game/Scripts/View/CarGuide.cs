/*
 * Runs the nine-step car-screen tutorial on top of an AbstractGuide overlay. Create builds the
 * overlay and adds CarGuide to it. Init wires the skip button to SkipTwo, queues Step01 through
 * Step09 in guideList and starts the first step. Chat steps print assistant text and, after the
 * print time, either wait for a mask tap or highlight a CarView control through its ShowGuide.
 * Each highlight callback hides the hint, forwards the click to the control's own del and advances
 * with NextStep.
 */
using GameEnum;
using UnityEngine;

public class CarGuide : AbstractGuide
{
	private CarView carView;

	private CarUpgradeView carUpgradeView;

	private CarEquipView carEquipView;

	/// <summary>
	/// Index into chatId01Array for the message Step01 prints; advanced on each mask tap.
	/// </summary>
	private int step02Time;

	/// <summary>
	/// Together with step04Time, counts taps on the engine power and tire grip upgrade buttons
	/// during Step04; both counters must reach 2.
	/// </summary>
	private int step03Time;

    /// <summary>
    /// String ids for Step01's consecutive messages, shown one per tap.
    /// </summary>
    private static int[] chatId01Array = new int[]
	{
		540,
		541,
		542,
		543
	};

	private int step08Time;

	private int step04Time;

	/// <summary>
	/// Index into chatId02Array for the message Step07 prints.
	/// </summary>
	private int step07Time;

    private static int[] chatId02Array = new int[]
	{
		548,
		549
	};

	private void Awake()
	{
	}

    public void Init(CarView carView)
	{
		this.carView = carView;
		// The mask, tip and skip button are copied from the AbstractGuide on this object. SkipTwo
		// becomes the confirm action, which also finishes guide three.
		base.InheritComponent(base.GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(this.SkipTwo), AbstractGuide.StepEnum.car.ToString());
		this.guideStep = 0;
		this.guideList = new BetterList<Constant.VoidVoidDelegate>();
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step01));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step02));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step03));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step04));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step05));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step06));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step07));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step08));
		this.guideList.Add(new Constant.VoidVoidDelegate(this.Step09));
		// Starts at index 0 immediately; every later step runs only through NextStep.
		this.guideList[this.guideStep]();
	}

    public static void Create(GameObject parent, int depth, CarView carView)
	{
		GameObject gameObject = AbstractGuide.CreateGuide(parent, depth);
		gameObject.AddComponent<CarGuide>();
		gameObject.GetComponent<CarGuide>().Init(carView);
	}

    private void Step01()
	{
		if (null == this.itemAssistantWidget)
		{
			// The assistant widget is created by whichever step runs first and is then reused by
			// the others.
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(CarGuide.chatId01Array[this.step02Time]), true);
		// Invoke schedules the follow-up by method name, with PrintChat's returned duration as the
		// delay. SpeedUpChatMsg gets the same name so a mask tap can fire it early; renaming
		// Step01Invoke would break both.
		base.Invoke("Step01Invoke", time);
        this.SpeedUpChatMsg("Step01Invoke");
	}

	protected void Step01Invoke()
	{
		this.SetMaskDelegate(new UIEventListener.VoidDelegate(this.Step01InvokeDelegate));
        this.SetLabelTip(i18n.GetString(558));
	}

	private void Step01InvokeDelegate(GameObject go)
	{
		this.step02Time++;
		this.SetMaskDelegate(null);
		this.SetLabelTip(null);
		// With four ids, taps 1 to 3 rerun Step01 with the next message, and tap 4 moves on to
		// Step02.
		if (this.step02Time >= CarGuide.chatId01Array.Length)
		{
			this.NextStep();
		}
		else
		{
			this.Step01();
		}
	}

	private void Step02()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(544), false);
		base.Invoke("Step02Invoke", time);
        this.SpeedUpChatMsg("Step02Invoke");
	}

	protected void Step02Invoke()
	{
		this.carView.guideView.ShowGuide(null, this.mask.depth, 2, new int?(575), new UIEventListener.VoidDelegate(this.Step02InvokeDelegate));
	}

	private void Step02InvokeDelegate(GameObject go)
	{
		// Re-enables CarView interaction before forwarding the click; Step06 disables it again one
		// second into its chat.
		this.carView.EnableView();
		this.carView.guideView.HideGuide(null, this.mask.depth);
		// Forwarding to the control's own del performs the real action the player tapped for.
		this.carView.guideView.del.Invoke(go);
		this.NextStep();
	}

	private void Step03()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(545), false);
		base.Invoke("Step03Invoke", time);
        this.SpeedUpChatMsg("Step03Invoke");
	}

	protected void Step03Invoke()
	{
		this.SetMaskDelegate(new UIEventListener.VoidDelegate(this.Step03InvokeDelegate));
        this.SetLabelTip(i18n.GetString(558));
	}

	private void Step03InvokeDelegate(GameObject go)
	{
		this.SetMaskDelegate(null);
		this.SetLabelTip(null);
		this.NextStep();
	}

	private void Step04()
	{
		this.carUpgradeView = this.carView.viewConfigController.GetComponent<CarUpgradeView>();
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		this.itemAssistantWidget.HideChat();
		this.step03Time = 0;
		this.step04Time = 0;
		// Both upgrade buttons are highlighted at once, each with its own callback, so the player
		// may upgrade them in any order.
		this.carUpgradeView.enginePowerCell.carUpgradeButton.ShowGuide(null, this.mask.depth, 3, new int?(576), new UIEventListener.VoidDelegate(this.Step04InvokeDelegate1), new Vector3[]
		{
			new Vector3(-60f, 0f, 0f),
			new Vector3(-64f, 0f, 0f)
		});
		this.carUpgradeView.tireGripCell.carUpgradeButton.ShowGuide(null, this.mask.depth, 3, new int?(577), new UIEventListener.VoidDelegate(this.Step04InvokeDelegate2), new Vector3[]
		{
			new Vector3(-60f, 0f, 0f),
			new Vector3(-64f, 0f, 0f)
		});
	}

	private void Step04InvokeDelegate1(GameObject go)
	{
		this.carUpgradeView.enginePowerCell.carUpgradeButton.del.Invoke(go);
		this.step03Time++;
		// Each tap still performs the upgrade. The hint for a button hides after its second tap,
		// and the step ends only when Step04InvokeEvent sees both counters at 2.
		if (this.step03Time >= 2)
		{
			this.carUpgradeView.enginePowerCell.carUpgradeButton.HideGuide(null, this.mask.depth);
			this.Step04InvokeEvent();
		}
	}

	private void Step04InvokeDelegate2(GameObject go)
	{
		this.carUpgradeView.tireGripCell.carUpgradeButton.del.Invoke(go);
		this.step04Time++;
		if (this.step04Time >= 2)
		{
			this.carUpgradeView.tireGripCell.carUpgradeButton.HideGuide(null, this.mask.depth);
			this.Step04InvokeEvent();
		}
	}

	private void Step04InvokeEvent()
	{
		if (this.step03Time >= 2 && this.step04Time >= 2)
		{
			this.NextStep();
		}
	}

    private void Step05()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(546), false);
		base.Invoke("Step05Invoke", time);
        this.SpeedUpChatMsg("Step05Invoke");
	}

	protected void Step05Invoke()
	{
		this.carView.topboardView.topboardButtonContainer.ShowGuide(null, this.mask.depth, 4, new int?(578), new UIEventListener.VoidDelegate(this.Step05InvokeDelegate), new Vector3[]
		{
			new Vector3(12f, -13f, 0f),
			new Vector3(11f, -13f, 0f)
		});
	}

	private void Step05InvokeDelegate(GameObject go)
	{
		this.carView.topboardView.topboardButtonContainer.HideGuide(null, this.mask.depth);
		this.carView.topboardView.topboardButtonContainer.del.Invoke(go);
		this.NextStep();
	}

    private void Step06()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(547), false);
		base.Invoke("Step06Invoke", time);
		// Fires one second in, independent of the chat print time, so it may run before or after
		// the switch button is highlighted.
		base.Invoke("Step06Invoke01", 1f);
        this.SpeedUpChatMsg("Step06Invoke");
	}

	protected void Step06Invoke()
	{
		this.carView.carChangeSwitchButton.ShowGuide(null, this.mask.depth, 2, new int?(574), new UIEventListener.VoidDelegate(this.Step06InvokeDelegate));
	}

	protected void Step06Invoke01()
	{
		this.carView.DisableView();
	}

	private void Step06InvokeDelegate(GameObject go)
	{
		this.carView.carChangeSwitchButton.HideGuide(null, this.mask.depth);
		this.carView.carChangeSwitchButton.del.Invoke(go);
		this.NextStep();
	}

    private void Step07()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		// False only for the last message. With two ids, index 0 prints with true and index 1
		// prints with false.
		bool doKeepOn = this.step07Time < CarGuide.chatId02Array.Length - 1;
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(CarGuide.chatId02Array[this.step07Time]), doKeepOn);
		base.Invoke("Step07Invoke", time);
        this.SpeedUpChatMsg("Step07Invoke");
	}

	protected void Step07Invoke()
	{
		this.SetMaskDelegate(new UIEventListener.VoidDelegate(this.Step07InvokeDelegate));
        this.SetLabelTip(i18n.GetString(558));
	}

	private void Step07InvokeDelegate(GameObject go)
	{
		this.step07Time++;
		this.SetMaskDelegate(null);
		this.SetLabelTip(null);
		if (this.step07Time >= CarGuide.chatId02Array.Length)
		{
			this.NextStep();
		}
		else
		{
			this.Step07();
		}
	}

	private void Step08()
	{
		this.carEquipView = this.carView.viewEquip.GetComponent<CarEquipView>();
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		this.itemAssistantWidget.HideChat();
        // Only the first equip cell is highlighted, so equipCellList must hold at least one entry.
        this.carEquipView.equipCellList[0].equipButton.ShowGuide(null, this.mask.depth, 4, new int?(579), new UIEventListener.VoidDelegate(this.Step08InvokeDelegate));
	}

	private void Step08InvokeDelegate(GameObject go)
	{
        this.carEquipView.equipCellList[0].equipButton.del.Invoke(go);
		this.step08Time++;
		// One tap is enough; the next step starts two seconds later.
		if (this.step08Time >= 1)
		{
            this.carEquipView.equipCellList[0].equipButton.HideGuide(null, this.mask.depth);
			base.Invoke("Step08EventInvoke", 2f);
		}
	}

	protected void Step08EventInvoke()
	{
		this.NextStep();
	}

    private void Step09()
	{
		if (null == this.itemAssistantWidget)
		{
			this.itemAssistantWidget = ItemAssistantWidget.Create(base.gameObject, this.mask.depth, ItemAssistantWidget.btm, string.Empty, true, null);
		}
		float time = this.itemAssistantWidget.PrintChat(i18n.GetString(550), false);
		base.Invoke("Step09Invoke", time);
        this.SpeedUpChatMsg("Step09Invoke");
	}

	protected void Step09Invoke()
	{
		this.carEquipView.buyMenu.ShowGuide(null, this.mask.depth, 2, new int?(580), new UIEventListener.VoidDelegate(this.Step09InvokeDelegate));
	}

	private void Step09InvokeDelegate(GameObject go)
	{
		this.carEquipView.buyMenu.HideGuide(null, this.mask.depth);
		this.carEquipView.buyMenu.del.Invoke(go);
		// The final step records guide two as finished instead of calling NextStep.
		GuideConstant.FinishGuideTwo();
	}
}
