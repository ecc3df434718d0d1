/*
 * Shows the assistant's current stats and what the next level adds, and runs the paid upgrade.
 * Awake sets up the stat rows against the top-level values, and UpdateAssistant fills them from
 * the model. The upgrade button starts a purchase for the next level's buy_id. When the purchase
 * is confirmed, the model is upgraded, the view is refreshed and a chat line is shown, and the
 * sound and particle effect follow half a second later.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;

public class AssistantUpgradeView : AbstractView {
	private AbstractController _parent;
	private ItemAssistantWidget _item_assistant;
	private GameObject particle_upgrade;

	public UnityEngine.AudioSource audiosource;

	public UILabel lbl_upgrade;
	public UILabel lbl_level,lbl_level_total;
	public UIWidget wid_progress;

	public AssistantUpgradeProgressWidget continuous_n2o,continuous_dash,continuous_magnet,continuous_times,continuous_coin;

	public GameObject obj_next;
	public GameObject obj_stuff;
	public UILabel lbl_hint;

	public UILabel lbl_next_title,lbl_next_info_pre,lbl_next_info_aft;

	public UISprite sprite_stuff;

	public UILabel lbl_stuff;
	public LabelButtonWidget btn_upgrade;

	void Awake () {
		// Hiding the times row leaves a 60-unit gap, so the rows below move up and the progress
		// widget shrinks by the same 60.
		continuous_times.Hide ();
		continuous_coin.transform.localPosition += new Vector3 (0f, 60f, 0f);
		obj_next.transform.localPosition += new Vector3 (0f, 60f, 0f);
		wid_progress.height -= 60;
		lbl_upgrade.text = i18n.GetString(394);
		btn_upgrade.SetLabel (402);
		lbl_hint.text = i18n.GetString (401);
		lbl_level_total.text = "/ "+AssistantInfoModel.max_total;
		AssistantInfo info = AssistantInfoModel.max_info;
		continuous_n2o.Init(GameData.ItemImgEnum.item_n2o.ToString(),i18n.GetString(395),info.n2o_time);
		continuous_dash.Init(GameData.ItemImgEnum.item_dash.ToString(),i18n.GetString(396),info.dash_time);
		continuous_magnet.Init(GameData.ItemImgEnum.item_magnet.ToString(),i18n.GetString(397),info.magnet_time);
		continuous_times.Init (GameData.ItemImgEnum.item_cross.ToString(),i18n.GetString(398),info.coin);
		continuous_coin.Init (i18n.GetString(399));

		UpdateAssistant ();
	}

	void Start(){
		btn_upgrade.SetDelegate (BuyUpgradeAssistant);
	}

	void BuyUpgradeAssistant(GameObject g){
		AssistantInfo  info = AssistantInfoModel.NextAssistantInfo ();
		// Returns without buying at the top level, where no next entry exists.
		if (info != null) {
			BuyInfoModel.Buy (info.buy_id, null, _parent, ConfirmBuyComplete, null, new object[]{ });
		}
	}

	void ConfirmBuyComplete(string str){
		if(null==GameObject.FindGameObjectWithTag("ViewGuide")){
			UMengConstant.CheckFirstAssistUp ();
		}
		// Removes the previous upgrade effect before a new one is created.
		if (null != particle_upgrade) {
			UnityEngine.Object.Destroy(particle_upgrade);
		}
		AssistantInfoModel.UpgradeAssistant ();
		UpdateAssistant ();
		UMengConstant.OnEvent ("CarUp",string.Format("GirlUp_{0}_{1}",Utils.FormatDoubleDigit(0),Utils.FormatDoubleDigit(GameSettings.assistant_level-1)));
		if(null!=item_assistant){
			item_assistant.SetChat (AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(),AssistantChatInfo.MethodEnum.random.ToString()));
		}
		// Invoke looks the method up by name, so renaming PlayUpgradeSound stops the delay from
		// working.
		Invoke ("PlayUpgradeSound", 0.5f);
	}

	protected void PlayUpgradeSound(){
		// The effect is stored so that the next confirmed upgrade can destroy it.
		particle_upgrade = ParticleConstant.ShowEffectUpgradeAssistant (gameObject, item_assistant.transform, item_assistant.anchor);
		if (GameSettings.music == 1) {
			audiosource.Play ();
		}
	}

	void UpdateAssistant(){
		lbl_level.text = "Lv."+GameSettings.assistant_level;
		AssistantInfo info = AssistantInfoModel.current;
		continuous_n2o.SetValue (info.n2o_time,3f,"{0:F1}s");
		continuous_dash.SetValue (info.dash_time,5f,"{0:F1}s");
		continuous_magnet.SetValue (info.magnet_time,10f,"{0:F1}s");
		continuous_times.SetValue (info.coin,5f,"{0:F1}s");
		continuous_coin.SetValue (info.times*100f,"+{0:F1}%");
		// At the top level there is nothing left to buy, so the cost panel is destroyed and the
		// button is removed.
		if (GameSettings.assistant_level >= AssistantInfoModel.max_total) {
			UnityEngine.Object.Destroy (obj_stuff);
			btn_upgrade.Remove ();
		} else {
			lbl_next_title.text = i18n.GetString(400)+" Lv."+(GameSettings.assistant_level+1);
			AssistantInfo next = AssistantInfoModel.NextAssistantInfo ();
			if (null == next) {
				UnityEngine.Object.Destroy (obj_stuff);
				btn_upgrade.Remove ();
			} else {
				// Index 0 collects stat names and index 1 collects the matching increases, one
				// line per stat.
				string[] strs = new string[]{ string.Empty, string.Empty };
				strs = NextInfoText (strs, next.n2o_time,395,"+{0:F1}s");
				strs = NextInfoText (strs, next.dash_time,396,"+{0:F1}s");
				strs = NextInfoText (strs, next.magnet_time,397,"+{0:F1}s");
				strs = NextInfoText (strs, next.coin,398,"+{0:F1}s");
				strs = NextInfoText (strs, next.times*100f,399,"+{0:F1}%");
				lbl_next_info_pre.text = strs [0];
				lbl_next_info_aft.text = strs [1];
			}
			BuyInfo buyinfo = null == next ? null : next.buy_info ;
			if (null != buyinfo) {
				// The price icon is set only for coin or diamond prices; any other type keeps the
				// icon it already has.
				if(buyinfo.type.Equals(GameData.CurrencyTypeEnum.COI.ToString())){
					sprite_stuff.spriteName = GameData.ItemImgEnum.item_coin.ToString();
				} else if (buyinfo.type.Equals (GameData.CurrencyTypeEnum.DIA.ToString ())) {
					sprite_stuff.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
				}
				lbl_stuff.text = next.buy_info.price.ToString();
			}
		}
	}

	string[] NextInfoText(string[] strs,float update,int text_id,string format){
		// Stats that do not increase are skipped. For example, n2o 0.5, dash 0 and magnet 1 give
		// two lines: the n2o and magnet names in the first column, and "+0.5s" and "+1.0s" in the
		// second.
		if (update.CompareTo (0f) > 0) {
			// A newline goes in front of every entry except the first, so both columns stay lined
			// up.
			if(!string.IsNullOrEmpty(strs[0])){
				strs [0] += "\n";
				strs [1] += "\n";
			}
			strs[0] += i18n.GetString (text_id);
			strs[1] += string.Format (format,update);
		}
		return strs;
	}

    public ItemAssistantWidget item_assistant { get { return this._item_assistant; } set { this._item_assistant = value; } }

	public AbstractController parent{ get { return this._parent; } set { this._parent = value; } }

	/// <summary>
	/// mInfo and AnInBtn both expose the same progress widget, and mUpgradeButton and ActiveBtn
	/// both expose the upgrade button.
	/// </summary>
	public UIWidget mInfo { get { return this.wid_progress; } }

	public UIWidget AnInBtn { get { return this.wid_progress; } }

	public LabelButtonWidget mUpgradeButton { get { return this.btn_upgrade; } }

	public LabelButtonWidget ActiveBtn { get { return this.btn_upgrade; } }
}
