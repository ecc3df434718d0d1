/*
 * One option tab wrapping a UIToggle. SetLabel sets the text from an i18n key, and Selected turns
 * the toggle on. OnChange tints the sprite and, when the tab turns on, calls the handler given
 * through SetDelChange with a null argument.
 */
using UnityEngine;

public class ItemOptionTabWidget : AbstractWidget
{
	/// <summary>
	/// Both colours use alpha 0.3; the white one marks the selected tab.
	/// </summary>
	private static Color normalLabelColor = new Color(0, 0.2f, 0.6f, 0.3f);
	private static Color alphaLabelColor = new Color(1f, 1f, 1f, 0.3f);
	private UIToggle toggle;
	public UISprite label;
	public UILabel labelNum;
	
	void Awake()
	{
		toggle = GetComponent<UIToggle>();
	}

	public override void Start()
	{
		base.Start();
	}
	
	public void SetLabel(int strKey)
	{
		labelNum.text = i18n.GetString(strKey);
	}
	
	private UIEventListener.VoidDelegate deleChange;
	public void SetDelChange(UIEventListener.VoidDelegate del)
	{
		deleChange = del;
	}
	
	/// <summary>
	/// 选择.
	/// </summary>
	public void Selected()
	{
		toggle.value = true;
	}
	
	/// <summary>
	/// 选择到改变
	/// </summary>
	public void OnChange()
	{
		// Only the switch to on calls the handler, so leaving a tab triggers nothing but the
		// colour change.
		if (toggle.value) {
			label.color = alphaLabelColor;
			if (null != deleChange) {
				deleChange(null);
			}
		}
		else
		{
			label.color = normalLabelColor;
		}
	}
}
