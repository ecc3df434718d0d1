/*
 * Describes one game mode: its id, name and description text ids, and its icon name. The
 * constructor derives two values. isUseHtml comes from the mode id, and imageName is the icon name
 * with "ico" replaced by "img".
 */
using UnityEngine;

public class ModeInfo {
	private int id;
	private int nameId;
	private string iconName;
    private int descId;
	private bool isDescUseHtml;
    private string tipIconName;
	
	public ModeInfo (int modeId, int mNameId, string icon, int dId){
		id = modeId;
		nameId = mNameId;
		iconName = icon;
        descId = dId;
		
		// Only rank, time and survivor set true; every other id, including unknown ones, gives
		// false.
		switch(modeId){
		case (int)GameConstant.ModeEnum.rank:
			isDescUseHtml = true; 
			break;
		case (int)GameConstant.ModeEnum.time:
			isDescUseHtml = true;
			break;
		case (int)GameConstant.ModeEnum.impact:
			isDescUseHtml = false;
			break;
		case (int)GameConstant.ModeEnum.coin:
			isDescUseHtml = false;
            break;
		case (int)GameConstant.ModeEnum.survivor:
			isDescUseHtml = true;
			break;
		case (int)GameConstant.ModeEnum.drift:
			isDescUseHtml = false;
			break;
		default:
			isDescUseHtml = false;
            break;
		}
        // Replace changes every occurrence, so "ico_mode_rank" becomes "img_mode_rank". A null
        // icon throws here.
        tipIconName = icon.Replace("ico", "img");
	}

	public bool isUseHtml{
		get{return isDescUseHtml;}
	}

    public string imageName
    {
        get { return tipIconName; }
	}

	public int ID {
		set{id = value;}
		get{return id;}
	}

	public int ModeNameID {
		set{nameId = value;}
		get{return nameId;}
	}

	public string IconName {
		set{iconName = value;}
		get{return iconName;}
	}

	public int DescriptionID {
		set{descId = value;}
		get{return descId;}
	}

	// 过关条件文字（模式说明）
	public int conditionTextId {
		get{return descId;}
	}

	// 关卡详情的模式图标和名称
	public string spriteWeather {
		get{return iconName;}
	}

	public int weather {
		get{return nameId;}
	}

	// 关卡对车辆的要求按模式区分（漂移、撞击）
	public int requirementType {
		get{return id;}
	}
}
