/*
 * Labels the option tabs from OptionController.TYPE_TEXT and forwards tab handlers, selection and
 * the back handler to its widgets.
 */
using UnityEngine;

public class OptionView : AbstractView
{
	public TitleBarNormalWidget titleBar;
	public ItemOptionTabWidget[] tabs;
	// 返回回调
	public UIEventListener.VoidDelegate deleBack;
	
	void Awake()
	{
		// tabs must not hold more entries than TYPE_TEXT, or the lookup throws.
		int length = tabs.Length;
		for (int i = 0; i < length; i++) {
			tabs[i].SetLabel(OptionController.TYPE_TEXT[i]);
		}
	}
	
	void Start()
	{
		// deleBack must be set before Start; OptionController.Awake does this.
		titleBar.SetDelBack(deleBack);
	}
	
	public void SetSelected(int key)
	{
		tabs[key].Selected();
	}
	
	public void SetDelegate(int key, UIEventListener.VoidDelegate del)
	{
		tabs[key].SetDelChange(del);
	}
}
