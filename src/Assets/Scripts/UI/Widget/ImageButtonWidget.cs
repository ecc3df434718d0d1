using UnityEngine;

/**
 * 图片按钮: 只有图片, 点击交给 SetDelegate 传入的回调
 */
public class ImageButtonWidget : AbstractWidget
{
}
