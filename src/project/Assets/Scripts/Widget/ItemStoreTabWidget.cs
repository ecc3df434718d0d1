/*
 * Styles one store tab from its UIToggle state and, when the toggle turns on, calls the delegate
 * set by StoreView.SetDelegate with a null argument. Selected only switches the toggle on.
 */
using UnityEngine;

public class ItemStoreTabWidget : AbstractWidget
{
    private static Color colorBlue = new Color(1, 1, 1);
    private static Color colorRed = new Color(0.7019608f, 0.21568628f, 0);

    private UIToggle myToggle;
    public UISprite image;
    public UILabel label;

    private static string btnSmall = "btn_small";
    private static string btnSmallColor = "btn_small_color";

    private UIEventListener.VoidDelegate tabButtonDelegate;

    private void Awake()
    {
        AdaptView();
        myToggle = GetComponent<UIToggle>();
    }

    /// <summary>
    /// Left empty, so the base Start does not run for tabs.
    /// </summary>
    public override void Start()
    {
    }

    public void SetLabel(int stringId)
    {
        label.text = i18n.GetString(stringId);
    }

    public void SetDelChange(UIEventListener.VoidDelegate tabButtonDelegate)
    {
        this.tabButtonDelegate = tabButtonDelegate;
    }

    public void Selected()
    {
        myToggle.value = true;
    }

    /// <summary>
    /// Reads the toggle's current value, so it must run after the toggle changes. Turning on
    /// restyles the tab and calls the delegate if one is set; turning off only restyles.
    /// </summary>
    public void OnChange()
    {
        if (myToggle.value)
        {
            image.spriteName = btnSmallColor;
            label.color = colorRed;

            if (tabButtonDelegate != null)
                tabButtonDelegate(null);
        }
        else
        {
            image.spriteName = btnSmall;
            label.color = colorBlue;
        }
    }
}
