/*
 * Progress row with an item sprite. The three-argument Init sets the base label and value first,
 * then the sprite.
 */
using UnityEngine;

public class AssistantUpgradeProgressWidget : ProgressContinuousWidget {

	public UISprite sprite_item;

	public void Init(string item_sprite,string label_str,float value){
		Init (label_str, value);
		sprite_item.spriteName = item_sprite;
	}

	public void Init(string label_str){
		SetLabelItem (label_str);
	}
}
