/*
 * Page indicator dots. Init adds count copies of one atlas sprite in a row, all dimmed, and
 * SetIndex brightens exactly one of them.
 */
using UnityEngine;
using System.Collections.Generic;
public class ItemIndexWidget : AbstractWidget
{
    private const float ALPHA_VALUE_UNSELECTED = 0.3f;

    public UIAtlas atlas;
    public string _Tip;

    private List<UISprite> tipList;

    private void Awake()
    {
        AdaptView();
    }

    public override void Start()
    {
    }

    /// <param name="count">小圆点的个数</param>
    /// <param name="gap">小圆点的间距</param>
    /// <param name="depth">小圆点的深度</param>
    public void Init(int count, int gap, int depth)
    {
        tipList = new List<UISprite>();
        // The size is copied from the atlas sprite, so each dot keeps the sprite's own dimensions.
        int tipWidth = atlas.GetSprite(_Tip).width;
        int tipHeight = atlas.GetSprite(_Tip).height;
        for (int i = 0; i < count; i++)
        {
            UISprite tip = NGUITools.AddSprite(gameObject, atlas, _Tip);
            tip.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, count, gap), 0, 0);
            tip.depth = depth;
            tip.height = tipHeight;
            tip.width = tipWidth;
            tip.alpha = ALPHA_VALUE_UNSELECTED;
            tipList.Add(tip);
        }
    }

    public void SetIndex(int newIndex)
    {
        foreach (UISprite sprite in tipList)
        {
            sprite.alpha = ALPHA_VALUE_UNSELECTED;
        }
        // Out-of-range indexes are clamped: with 5 dots, 7 lights dot 4 and -2 lights dot 0. Init
        // must have made at least one dot, or the clamp yields -1.
        if (newIndex < 0)
        {
            newIndex = 0;
        }
        if (newIndex >= tipList.Count)
        {
            newIndex = tipList.Count - 1;
        }
        tipList[newIndex].alpha = 1;
    }
}
