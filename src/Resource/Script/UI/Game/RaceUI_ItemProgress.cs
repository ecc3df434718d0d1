using UnityEngine;

/// <summary>
/// in-game UI item on the upper-right, consisting of one icon and one process circle
/// </summary>
public class RaceUI_ItemProgress : AbstractWidget
{
    /// <summary>
    /// Item icon
    /// </summary>
    public UISprite spriteItemIcon;
    /// <summary>
    /// Item process circle
    /// </summary>
    public UISprite spriteProcess;
    /// <summary>
    /// Item lock
    /// </summary>
    public UISprite spriteLock;
    /// <summary>
    /// Item count
    /// </summary>
    public UILabel labelCount;
    /// <summary>
    /// Mask
    /// </summary>
    public UISprite spriteMask;

    /// <summary>
    /// Load tips
    /// </summary>
    public GameObject objLoadTips;
    /// <summary>
    /// Item price Icon
    /// </summary>
    public UISprite spriteIconPrice;
    /// <summary>
    /// Item price label
    /// </summary>
    public UILabel labelPrice;

    /// <summary>
    /// Tween scale
    /// </summary>
    private TweenScale tweenScale;

    /// <summary>
    /// Item price info
    /// </summary>
    private BuyInfo buyInfoPrice;

    /// <summary>
    /// Step of the random prop animation
    /// </summary>
    private int random_state = 0;

    /// <summary>
    /// Number of real prop actually holding
    /// </summary>
    private int propCountHolding = -1;

    /// <summary>
    /// random type of prop
    /// </summary>
    private int randomPropType = -100;

    /// <summary>
    /// Smaller scale
    /// </summary>
    public static readonly Vector3 scaleMin = new Vector3(0.9f, 0.9f, 0.9f);
    /// <summary>
    /// Larger scale
    /// </summary>
    public static readonly Vector3 scaleMax = new Vector3(1.1f, 1.1f, 1.1f);

    /// <summary>
    /// Start
    /// </summary>
    public override void Start()
    {
        base.Start();
        if(labelCount != null)
        {
            labelCount.text = propCountHolding.ToString();
        }

        progress = 0;
    }

    /// <summary>
    /// reset item progress
    /// </summary>
    public void Reset()
    {
        this.CancelInvoke();
        SetActive(false);
    }

    /// <summary>
    /// start to random a property
    /// </summary>
    public void EatARandomgProp()
    {
        SetActive(true);
        random_state = 0;
        randomPropType = -1;
        InvokeRepeating("UpdateRandom", 0.07f, 0.07f);
    }

    /// <summary>
    /// Update random prop
    /// </summary>
    public void UpdateRandom()
    {
        if((random_state += 1) < 10)
        {
            spriteItemIcon.spriteName = RaceConst.spriteItemIconName[random_state % 4];
        }
        else
        {
            RaceManager.instance.GetWatchCar().FixupARandomProperty(PropPointManager.QueryRandomProperty());
            CancelInvoke("UpdateRandom");
        }
    }

    /// <summary>
    /// Set/Get RandomProp
    /// </summary>
    public int propType
    {
        set
        {
            if(randomPropType != value)
            {
                randomPropType = value;
                if(randomPropType < 0)
                {
                    spriteItemIcon.spriteName = null;
                    SetActive(false);
                }
                else
                {
                    CancelInvoke("UpdateRandom");
                    spriteItemIcon.spriteName = RaceConst.spriteItemIconName[randomPropType];
                    SetActive(true);
                }
            }
        }
        get { return randomPropType; }
    }

    /// <summary>
    /// set this item if visiable
    /// </summary>
    /// <param name="flag"></param>
    public void SetActive(bool flag)
    {
        gameObject.SetActive(flag);
    }
    
    /// <summary>
    /// Fill amount of the process circle
    /// </summary>
    public float progress
    {
        set
        {
            spriteProcess.fillAmount = value;
        }
        get
        {
            return spriteProcess.fillAmount;
        }
    }

    /// <summary>
    /// Set equip info
    /// </summary>
    /// <param name="inEquipID"></param>
    public void SetEquipInfo(int inEquipID)
    {
        EquipInfo equipInfo = EquipInfoData.dataMap[inEquipID];
        buyInfoPrice = BuyInfoModel.GetInfo(equipInfo.buyID);
        labelPrice.text = buyInfoPrice.num.ToString();
    }

    /// <summary>
    /// return the buyinfo
    /// </summary>
    /// <returns></returns>
    public BuyInfo GetBuyInfo()
    {
        return buyInfoPrice;
    }

    /// <summary>
    /// Number of actual property
    /// </summary>
    public int timeSecond
    {
        set
        {
            if(propCountHolding != value && labelCount != null)
            {
                propCountHolding = value;
                labelCount.text = propCountHolding.ToString();

                if(propCountHolding == 0)
                {
                    spriteMask.spriteName = "bg_amount_gray";
                    if(!RaceConst.guideStartFinished)
                    {
                        spriteIconPrice.spriteName = buyInfoPrice.costType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()) ? GameData.ItemImgEnum.item_diamond.ToString() : GameData.ItemImgEnum.item_coin.ToString();
                        spriteIconPrice.gameObject.SetActive(true);
                        spriteLock.alpha = 1;
                        spriteLock.depth = 42;
                    }
                }
                else
                {
                    spriteMask.spriteName = "bg_amount";
                    spriteIconPrice.gameObject.SetActive(false);
                    spriteLock.alpha = 0.4f;
                    spriteLock.depth = 40;
                }
            }
        }
        get { return propCountHolding; }
    }

	// Show item amount
	public void ShowCount(bool flag){
		labelCount.gameObject.SetActive(flag);
		spriteMask.gameObject.SetActive(flag);
    }

    /// <summary>
    /// Show the load tips for a while
    /// </summary>
    public void PingPong()
    {
        if(objLoadTips.activeSelf)
        {
            return;
        }
        
        objLoadTips.SetActive(true);
        Invoke("StopPingPong", 9);
    }

    /// <summary>
    /// Hide the load tips
    /// </summary>
    public void StopPingPong()
    {
        if(objLoadTips)
        {
            objLoadTips.SetActive(false);
        }
    }
}
