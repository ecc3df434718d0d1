/*
 * A single car-class tab: a toggle with a class icon and one small marker per sub-type. The
 * selected marker is fully opaque and the rest sit at 0.3 alpha. Create positions the tab and Init
 * sets the icons and markers. Selecting goes through the toggle, whose change handler OnChange
 * highlights a marker and, for the default sub-type, reports the choice through the delegate.
 */
using UnityEngine;
using System.Collections.Generic;
public class ItemClassTabWidget : AbstractWidget {
    private const float ALPHA_VALUE_UNSELECTED = 0.3f;
    private const string ICON_CLASS_NAME = "ico_carClass_";
    private const string ICON_CLASS_BIG_NAME = "ico_carClassBig_";

    public UIAtlas atlas;
    public string _Symbol;
    public UIToggle toggle;
    public UISprite icon;
    public UISprite bigIcon;
    public GameObject cornerPos;

    private List<UISprite> symbolList;
    private int typeIndex;
    private Constant.VoidVoidDelegate delegateObject;
    private int subIndex = -1; //默认
    private bool _isInit = true;

    // Use this for initialization
    public override void Start() {
        base.Start();
    }

    //默认子类型为0
    public void Selected() {
        toggle.value = true; //会触发onChange回调
    }

    public void Selected(int index) {
        subIndex = index;
        // If the toggle is already on, setting it again raises no change, so OnChange is called
        // directly to show the requested marker.
        if (toggle.value) {
            OnChange();
        }
        toggle.value = true; //会触发onChange回调
    }

    public void OnChange() {
        foreach (UISprite item in symbolList) {
            item.alpha = ALPHA_VALUE_UNSELECTED;
        }
        if (toggle.value) {
            if (subIndex < 0)
            {
                // The first OnChange call leaves the saved class and sub-type untouched; later
                // default selections reset the sub-type to 0.
                if (!_isInit) {
                    GameSettings.curType = typeIndex;
                    GameSettings.curSub = 0;
                }
                symbolList[0].alpha = 1f;
                delegateObject();
            }
            else
            {
                // An explicit sub-type highlights its marker without calling the delegate, then is
                // cleared so the next change falls back to the default. The index must be below
                // the marker count.
                symbolList[subIndex].alpha = 1f;
                subIndex = -1;
            }

        }
        _isInit = false;
    }

    public ItemClassTabWidget Init(Constant.VoidVoidDelegate del, int index, int sum) {
        this.delegateObject = del;
        typeIndex = index;

        string iconName = GameData.classNames[index].ToLowerInvariant();
        icon.spriteName = ICON_CLASS_NAME + iconName;
        bigIcon.spriteName = ICON_CLASS_BIG_NAME + iconName;

        symbolList = new List<UISprite>();

        int symbolWidth = atlas.GetSprite(_Symbol).width;
        int symbolHeight = atlas.GetSprite(_Symbol).height;

        // Markers are centered 10 units apart; three markers sit at x = -10, 0 and 10.
        float posOffset = (sum - 1)/2f;
        for (int i = 0; i < sum; i++) {
            UISprite symbol = NGUITools.AddSprite(cornerPos, atlas, _Symbol);
            symbol.transform.localPosition = new Vector3((i - posOffset) * 10f, 0, 0);
            symbol.depth = 15;
            symbol.height = symbolHeight;
            symbol.width = symbolWidth;
            symbol.alpha = ALPHA_VALUE_UNSELECTED;
            symbolList.Add(symbol);
        }

        return this;
    }

    public static ItemClassTabWidget Create(GameObject parent, Constant.VoidVoidDelegate onClick, int index, int sum, int subSum) {
        GameObject p = Instantiate(Resources.Load("Prefab/Component/ItemClassTab")) as GameObject;
        p.transform.parent = parent.transform;
        float posOffset = (sum - 1)/2f;
        // Tabs are centered 48 units apart; four tabs sit at -72, -24, 24 and 72. Here sum is the
        // tab count, while Init receives subSum as its count.
        p.transform.localPosition = new Vector3((index - posOffset) * 48f, 0, 0);
        p.transform.localScale = parent.transform.localScale;
        p.transform.localEulerAngles = parent.transform.localEulerAngles;

        return p.GetComponent<ItemClassTabWidget>().Init(onClick, index, subSum);
    }

    public override void Disabled() {
        base.GetComponent<BoxCollider>().enabled = false;
    }
}
