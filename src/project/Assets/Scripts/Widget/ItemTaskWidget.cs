/*
 * Shows one task row and lets the player claim its reward. Init loads the task by id and puts the
 * row in one of three states: open, claimable or completed. GetReward moves a claimable row to
 * completed. Claiming records the task in GameSettings, grants the reward through
 * BuyInfoModel.GetItem and shows its string as a toast, refreshes the title bar, and calls the
 * list's notify delegate.
 */
using UnityEngine;

public class ItemTaskWidget : AbstractWidget
{
    private int iTaskIndex;
    private TaskInfo aTaskInfo;
    private Constant.VoidVoidDelegate notifyDelegate;

    public UISprite image;
    public UILabel name;
    public UILabel info;
    public UILabel reward;
    public UISprite rewardItem;
    public UILabel rewardNum;
    public LabelButtonWidget btn;

    public UILabel success;
    public GameObject glow;

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Final state. Because the reward widgets are destroyed and the button removed, the row cannot
    /// return to the open or claimable state; press feedback is turned off and Disabled is called.
    /// </summary>
    private void Completed()
    {
        GetComponent<UIButtonScale>().enabled = false;
        GetComponent<UIPlaySound>().enabled = false;
        Destroy(reward.gameObject);
        Destroy(rewardItem.gameObject);
        Destroy(rewardNum.gameObject);
        btn.Remove();
        success.text = i18n.GetString(619);
        success.gameObject.SetActive(true);
        glow.SetActive(true);
        Disabled();
    }

    /// <summary>
    /// Turns press feedback on, shows the button and makes a click call GetReward.
    /// </summary>
    private void PreCompleted()
    {
        GetComponent<UIButtonScale>().enabled = true;
        GetComponent<UIPlaySound>().enabled = true;
        btn.Show();
        SetDelegate(GetReward);
    }

    public void GetReward(GameObject go)
    {
        // The task is recorded in GameSettings and the row completed before the item is granted
        // and the toast shown.
        GameSettings.GotTask(aTaskInfo);

        Completed();
        //存储和显示领取
        string itemStr = BuyInfoModel.GetItem(aTaskInfo.Type, aTaskInfo.Value);
        ToastWidget.Toast(itemStr);

        TitleBarInfoWidget.UpdateDataAfterGetReward();
        //通知列表界面
        if (notifyDelegate != null)
            notifyDelegate();
    }

    /// <summary>
    /// index is the task id passed to TaskInfoModel.GetTaskInfoById. Press feedback starts
    /// disabled, and only PreCompleted turns it on.
    /// </summary>
    public void Init(int index, Constant.VoidVoidDelegate aDelegate)
    {
        aTaskInfo = TaskInfoModel.GetTaskInfoById(index);
        notifyDelegate = aDelegate;

        GetComponent<UIButtonScale>().enabled = false;
        GetComponent<UIPlaySound>().enabled = false;
        image.spriteName = aTaskInfo.Icon;
        name.text = i18n.GetString(aTaskInfo.IdNameText);
        info.text = aTaskInfo.ConstValue;
        if (aTaskInfo.CompletedFlag)
        {
            // An already claimed task goes straight to Completed, which destroys reward widgets
            // that were never shown.
            Completed();
        }
        else
        {
            reward.text = i18n.GetString(620);
            rewardItem.spriteName = GameData.FileItemPath + aTaskInfo.Type;
            rewardNum.text = aTaskInfo.Value.ToString();
            reward.gameObject.SetActive(true);
            rewardItem.gameObject.SetActive(true);
            rewardNum.gameObject.SetActive(true);
            btn.SetLabel(621);
            btn.Hide();

            success.gameObject.SetActive(false);
            glow.SetActive(false);

            // An accomplished but unclaimed task becomes claimable; otherwise the row stays open
            // with its button hidden.
            if (aTaskInfo.IsAccomplished)
            {
                PreCompleted();
            }
        }
    }

    public static void Create(GameObject goParent, int iTaskIndex, Constant.VoidVoidDelegate aDel)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemTask"));
        go.transform.parent = goParent.transform;
        // Rows step down by 100 per index: index 0 sits at y 125, index 1 at 25 and index 2 at
        // −75.
        go.transform.localPosition = new Vector3(0, (100 * (1 - iTaskIndex) + 25), 0);
        go.transform.localScale = goParent.transform.localScale;
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;

        go.GetComponent<ItemTaskWidget>().Init(iTaskIndex, aDel);
    }
}
