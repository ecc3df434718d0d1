/*
 * Shows the About screen's localized labels in Awake. In Start, it binds the click delegates that
 * AboutController set during its own Awake.
 */
using UnityEngine;

public class AboutView : AbstractView {

    public TitleBarNormalWidget bar;

    public LabelButtonWidget btn_feedback;

	public GameObject lbl_share;
	public UIEventListener.VoidDelegate del_back;
	public UIEventListener.VoidDelegate lblt_share,wid_feedback,wid_http;
	public UILabel lbl_about,lbl_core,lbl_music,lbl_coop;
    public UILabel lbl_model, lbl_Eversion, lbl_version, lbl_hint;

    void Awake()
    {
        bar.SetTitle(i18n.GetString(331));
        lbl_core.text = i18n.GetString(332);
        lbl_music.text = i18n.GetString(333);
        lbl_coop.text = i18n.GetString(334);
        lbl_model.text = i18n.GetString(335);
        lbl_Eversion.text = i18n.GetString(336);
        lbl_version.text = i18n.GetString(337);
        lbl_hint.text = i18n.GetString(337);
    }

	// Use this for initialization
	void Start () {
        bar.SetDelBack(del_back);
        UIEventListener.Get(lbl_share).onClick = lblt_share;
        btn_feedback.SetDelegate(wid_feedback);
        UIEventListener.Get(lbl_version.gameObject).onClick = wid_http;
	}

	/// <summary>
	/// A white hint color marks that the hint was already set, so only the first call changes the
	/// text and color. Later calls do nothing, whatever hint they pass. Before the first call,
	/// lbl_hint shows string 337 as set in Awake.
	/// </summary>
	public void SetHint(string hint){
		if(lbl_hint.color != new Color(1f,1f,1f)){
			lbl_hint.text = hint;
			lbl_hint.color = new Color(1f,1f,1f); 
		}
	}
}
