/*
 * Sets up a result entry by registering a click callback through the base SetDelegate and filling
 * its title, ability and level-difference labels. The int overload keeps the upgrade sprite, while
 * the string overload destroys it and moves the label to x = 0, keeping its y.
 */
using UnityEngine;


public class ItemAfterLoseWidget : AbstractWidget {
 
	public UILabel label_title;
	public UILabel label_ability;
	public UISprite sp_upgrade;
	public UILabel label_level_diff;

	void Awake()
	{
		AdaptView();
	}

	// Use this for initialization
	public override void Start () 
	{	
	
	}
	
	public void Init(UIEventListener.VoidDelegate fClickCallback,string title, string ability_desc, int level_diff)
	{
		SetDelegate(fClickCallback);
		label_title.text = title;
		label_ability.text = ability_desc;
		label_level_diff.text = level_diff.ToString();
	}

	public void Init(UIEventListener.VoidDelegate fClickCallback,string title, string ability_desc, string levelDiff)
	{
		SetDelegate(fClickCallback);
		label_title.text = title;
		label_ability.text = ability_desc;
		Destroy(sp_upgrade.gameObject);
		label_level_diff.transform.localPosition = new Vector3(0, label_level_diff.transform.localPosition.y, 0);
		label_level_diff.text = levelDiff;
	}
}
