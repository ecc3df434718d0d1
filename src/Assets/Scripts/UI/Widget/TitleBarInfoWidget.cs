/*
 * Top bar that mirrors GameSettings for coins, diamonds, gas and the hero's head and name. It must
 * receive its controllers through SetNeededController before the back button and store shortcuts
 * do anything. Start wires the currency buttons and fills the labels. UpdateDataAfterGetReward
 * refreshes every tagged bar at once after a reward changes the currencies.
 */
using UnityEngine;

/**
 * 信息标题栏: 玩家头像、名字、金币、钻石、汽油, 返回按钮
 * 点击金币、钻石、汽油打开商店
 */
public class TitleBarInfoWidget : AbstractWidget
{
    /// <summary>
    /// Tag that UpdateDataAfterGetReward searches for.
    /// </summary>
    public const string TAG = "TitleBarInfo";

    public GameObject infoGameObject;       //玩家信息部分
    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelCoin;
    public UILabel labelDiamond;
    public UILabel labelGas;
    public GameObject btnCoin;
    public GameObject btnDiamond;
    public GameObject btnGas;
    public ImageButtonWidget btnBack;

    public ImageButtonWidget mHelpButton { get { return btnBack; } }
    public ImageButtonWidget btnExpedition { get { return btnBack; } }
    public ImageButtonWidget topboardButtonContainer { get { return btnBack; } }

    /// <summary>
    /// Null until SetNeededController runs; OnBack and OpenStore depend on it.
    /// </summary>
    private AbstractController controller;
    private CommonController commonController;

    public override void Start() {
        base.Start();
        UIEventListener.Get(btnCoin).onClick = OnAddCoin;
        UIEventListener.Get(btnDiamond).onClick = OnAddDiamond;
        UIEventListener.Get(btnGas).onClick = OnAddCoin;
        UpdateData();
    }

    public void SetNeededController(AbstractController controller, CommonController commonController) {
        this.controller = controller;
        this.commonController = commonController;
        // The back button is only wired here, so before this call it has no click handler.
        btnBack.SetDelegate(OnBack);
        UpdateData();
    }

    //返回上一个界面
    private void OnBack(GameObject go) {
        controller.PopView();
    }

    private void OnAddCoin(GameObject go) {
        OpenStore((int)StoreController.StoreEnum.EXCHANGE);
    }

    private void OnAddDiamond(GameObject go) {
        OpenStore((int)StoreController.StoreEnum.DIAMOND);
    }

    //商店已打开时不再打开
    private void OpenStore(int index) {
        // Does nothing without a controller, or while an object tagged ViewStore exists, which
        // prevents stacking a second store.
        if (null != controller && null == GameObject.FindGameObjectWithTag("ViewStore")) {
            StoreController.Create(controller, index, commonController);
        }
    }

    public void ShowBtnBack() {
        btnBack.Show();
    }

    public void HideBtnBack() {
        btnBack.Hide();
    }

    //刷新全部数据
    public void UpdateData() {
        // Values are read fresh each call; nothing is cached.
        labelCoin.text = GameSettings.CountCoin.ToString();
        labelDiamond.text = GameSettings.CountDiamond.ToString();
        RefreshGas();
        // Passing null resets the head to the player's own choice.
        UpdateHeroInfo(null);
    }

    public void RefreshGas() {
        labelGas.text = GameSettings.CountGas.ToString();
    }

    /**
     * 刷新玩家头像和名字
     *
     * @param headName 头像图片, null 时用玩家设置的头像
     */
    public void UpdateHeroInfo(string headName) {
        spriteHead.spriteName = null == headName ? GameSettings.HeroHead : headName;
        labelName.text = GameSettings.HeroName;
    }

    //获得奖励后刷新所有信息标题栏
    public static void UpdateDataAfterGetReward() {
        // Only active objects carrying the tag are found.
        foreach (GameObject go in GameObject.FindGameObjectsWithTag(TAG)) {
            go.GetComponent<TitleBarInfoWidget>().UpdateData();
        }
    }
}
