/*
 * Shows a star rating by alpha: the first count stars are fully opaque and the rest are dimmed to
 * 0.3.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 星级: 前 n 颗星点亮
 */
public class ItemStarListWidget : AbstractWidget
{
    private const float ALPHA_VALUE_UNSELECTED = 0.3f;

    public List<UISprite> starList;

    public void SetStarCount(int count) {
        for (int i = 0; i < starList.Count; i++) {
            starList[i].alpha = i < count ? 1f : ALPHA_VALUE_UNSELECTED;
        }
    }
}
