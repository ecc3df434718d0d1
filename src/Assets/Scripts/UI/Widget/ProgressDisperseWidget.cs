/*
 * Draws a segmented bar for a level. ResetLayout builds the segment sprites, and SetValue lights
 * the first ones. The layout must run before SetValue has any segments to change.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 分段进度条: 每一段代表一级, 已达到的段点亮
 */
public class ProgressDisperseWidget : AbstractWidget
{
    private const float ALPHA_VALUE_UNSELECTED = 0.3f;

    public UILabel labelItem;
    public UIAtlas atlas;
    /// <summary>
    /// Name of the atlas sprite used for every segment.
    /// </summary>
    public string _Segment;
    public GameObject segmentRoot;

    private List<UISprite> segmentList = new List<UISprite>();

    public void Init(string label) {
        labelItem.text = label;
    }

    /**
     * 按段数重新排列进度条
     *
     * @param count      段数
     * @param gap        段的间距
     * @param length     段数最多时进度条的长度
     * @param minPercent 进度条长度至少占的比例
     * @param maxCount   最多的段数
     */
    public void ResetLayout(int count, int gap, int length, float minPercent, int maxCount) {
        // Old segments are destroyed so a new layout replaces them.
        foreach (UISprite segment in segmentList) {
            Destroy(segment.gameObject);
        }
        segmentList.Clear();
        // Zero or negative counts leave the bar empty and avoid dividing by zero.
        if (count <= 0) {
            return;
        }
        // With length 400, minPercent 0.5, count 3 and maxCount 10, the total is 400 × max(0.5,
        // 0.3) = 200. With gap 10, width is round((200 − 20) / 3) = 60, and segments sit at 0, 70
        // and 140.
        float total = length * Mathf.Max(minPercent, (float)count / maxCount);
        int width = Mathf.RoundToInt((total - gap * (count - 1)) / count);
        for (int i = 0; i < count; i++) {
            UISprite segment = NGUITools.AddSprite(segmentRoot, atlas, _Segment);
            segment.pivot = UIWidget.Pivot.Left;
            segment.transform.localPosition = new Vector3(i * (width + gap), 0, 0);
            segment.width = width;
            segment.alpha = ALPHA_VALUE_UNSELECTED;
            segmentList.Add(segment);
        }
    }

    //点亮前 value 段
    public void SetValue(int value) {
        for (int i = 0; i < segmentList.Count; i++) {
            segmentList[i].alpha = i < value ? 1f : ALPHA_VALUE_UNSELECTED;
        }
    }
}
