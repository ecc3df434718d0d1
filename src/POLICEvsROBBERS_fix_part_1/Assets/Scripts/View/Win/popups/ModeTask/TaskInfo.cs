/*
 * Describes one task row and its saved progress. The constructor copies the row fields and reads
 * the completion and reward-taken flags from GameSettings. The alias properties expose the same
 * fields under the names used by the UI and save code. The icon name and title text are computed
 * lazily from the task type name and then cached, and the nested enums supply the strings compared
 * through ToString().
 */
using System;

public class TaskInfo
{
    private string imgIconName;
    private string textTitle;

    public int getID { get; set; }
    public string getAccount { get; set; }
    public string getCondition { get; set; }
    public int getLabelID { get; set; }
    public int getContentID { get; set; }
    public string getName { get; set; }
    public int getValue { get; set; }

    public string getCurrencyType { get; set; }
    public int getCurrencyValue { get; set; }

    public bool getCompleted { get; set; }
    public bool getGot { get; set; }

    // 界面和存档使用的名称
    public int taskId { get { return getID; } }
    public bool completed { get { return getCompleted; } set { getCompleted = value; } }
    public bool got { get { return getGot; } set { getGot = value; } }
    /// <summary>
    /// IsAccomplished mirrors getCompleted. CompletedFlag mirrors getGot, the reward-taken flag,
    /// not completion.
    /// </summary>
    public bool IsAccomplished { get { return getCompleted; } }
    public bool CompletedFlag { get { return getGot; } }
    public string Type { get { return getCurrencyType; } }
    public int Value { get { return getCurrencyValue; } }
    public string Icon { get { return getImgIconName; } }
    public int IdNameText { get { return getLabelID; } }
    public string ConstValue { get { return getTextTitle; } }

    public TaskInfo(int id, string account, string condition, int labelID, int contentID, string name, int? value, string currencyType, int currencyValue)
    {
        getID = id;
        getAccount = account;
        getCondition = condition;
        getLabelID = labelID;
        getContentID = contentID;
        getName = name;
        // A null target, as in the guide_base and car_upgrade rows, is stored as -1.
        getValue = value.HasValue ? value.Value : -1;
        getCurrencyType = currencyType;
        getCurrencyValue = currencyValue;
        
        //任务
        getCompleted = GameSettings.GetTaskCompleted(this);
        getGot = GameSettings.GetTaskGot(this);
    }

    public string getImgIconName
    {
        get
        {
            // Each instance computes this once. A type name with no icon caches string.Empty,
            // which is not null, so the lookup is not repeated.
            if(imgIconName == null)
            {
                if(this.getName.Equals(TypeEnum.guide_base.ToString()))
                {
                    imgIconName = "ico_type_guide";
                }
                else if(this.getName.Equals(TypeEnum.medal_amount.ToString()))
                {
                    imgIconName = "ico_type_medal";
                }
                else if(this.getName.Equals(TypeEnum.n2o_distance.ToString()))
                {
                    imgIconName = "ico_type_n2o";
                }
                else if (this.getName.Equals(TypeEnum.impact_amount.ToString()))
                {
                    imgIconName = "ico_mode_impact";
                }
                else if (this.getName.Equals(TypeEnum.coin_amount.ToString()))
                {
                    imgIconName = "ico_mode_coin";
                }
                else if (this.getName.Equals(TypeEnum.life_save.ToString()))
                {
                    imgIconName = "ico_mode_survivor";
                }
                else if (this.getName.Equals(TypeEnum.drift_distance.ToString()))
                {
                    imgIconName = "ico_mode_drift";
                }
                else if (this.getName.Equals(TypeEnum.level_pass.ToString()))
                {
                    imgIconName = "ico_type_level";
                }
                else if(this.getName.Equals(TypeEnum.car_upgrade.ToString()))
                {
                    imgIconName = "ico_type_upgrade";
                }
                else
                {
                    imgIconName = string.Empty;
                }
            }
            return imgIconName;
        }
    }

    public string getTextTitle
    {
        get
        {
            if(textTitle == null)
            {
                // For level_pass the target value is a level id, and that level's name is
                // formatted into the text; for example, row 9 (value 3) shows the name of level 3.
                // Other types format the number itself, such as 1500 for the n2o_distance row. The
                // result is cached, so later changes to the i18n strings are not reflected.
                if(this.getName.Equals(TypeEnum.level_pass.ToString()))
                {
                    textTitle = string.Format(i18n.GetString(this.getContentID), LevelInfoModel.GetLevelInfoById(this.getValue).name);
                }
                else
                {
                    textTitle = string.Format(i18n.GetString(this.getContentID), this.getValue);
                }
            }
            return textTitle;
        }
    }

    /**
     * 作用范围
     */
    public enum ScopeEnum : int
    {
        /// <summary>
        /// These names match the scope strings stored in getAccount and compared in
        /// TaskInfoModel.CompleteTask.
        /// </summary>
        inning,        //单局
	    overall,	//整体
    }

    /**
     * 任务类型
     */
    public enum TypeEnum : int
    {
	    guide_base, //新手教程
	    medal_amount, //奖牌数量
	    n2o_distance, //氮气加速距离
	    impact_amount, //撞击数
	    coin_amount, //获得金币数
	    life_save, //救生次数
	    drift_distance, //漂移距离
	    level_pass, //通关第X关
	    car_upgrade,        //载具升级
    }

    /**
     * 任务条件
     */
    public enum ConditionEnum : int
    {
        /// <summary>
        /// These names match the condition argument that TaskInfoModel.CompleteTask compares
        /// against; it does not check the row's own getCondition.
        /// </summary>
        equal,		//等于
	    more,	//达到
    }
}
