/*
 * A popup dialog view with a title, content text and OK, Cancel and Close buttons. Callers
 * configure it with InitDialog or InitAlert, and optionally InitText and InitTextSize, before
 * Unity calls Start. Start looks up the title and button captions from the stored text IDs and
 * binds the public DelOK, DelCancel and DelClose delegates to the buttons. AppendBuyInfo adds a
 * currency marker and a price label under the content. MoveOut plays the closing animation.
 */
using UnityEngine;

public class DialogCommonView : AbstractView
{
    /// <summary>
    /// Controller passed to InitDialog; it is disabled on init and returned by dialogTitleObject.
    /// </summary>
    private CommonController _delClose;

    public UITexture mask;
	public GameObject _window;
    public UILabel _Title;
    public UILabel _Content;

    public LabelButtonWidget _BtnOK;
    public LabelButtonWidget _BtnCancel;
    public ImageButtonWidget _BtnClose;

    public UIAtlas _atlas;
    
    public UnityEngine.Font _font;

    public UIEventListener.VoidDelegate DelOK;
    public UIEventListener.VoidDelegate DelCancel;
    public UIEventListener.VoidDelegate DelClose;
    public UIEventListener.VoidDelegate CallbackOK;
    public UIEventListener.VoidDelegate CallbackCancel;

    /// <summary>
    /// Stays true until DisableScale turns off the window's scale animation.
    /// </summary>
    private bool _isScale = true;
    /// <summary>
    /// Default text IDs, replaced by InitText and only read in Start.
    /// </summary>
    private int _titleID = 453;
    private int _okID = 454;
    private int _cancelID = 455;
    
    public void InitDialog(CommonController delClose, string contentText, UIEventListener.VoidDelegate delOK, UIEventListener.VoidDelegate  delCancel)
    {
        _delClose = delClose;
        this._Content.text = contentText;
        // A null controller is stored but nothing is disabled.
        if(null != delClose)
        {
            delClose.DisableView();
        }
        CallbackOK = delOK;
        CallbackCancel = delCancel;

        // When game time runs slower than normal, for example 0 while paused, the window's scaling
        // is switched off.
        if(Time.timeScale < 1.0f)
        {
            DisableScale();
        }
    }

    public void InitAlert(CommonController delClose, string contentText, UIEventListener.VoidDelegate delOK, UIEventListener.VoidDelegate delCancel)
    {
        InitDialog(delClose, contentText, delOK, delCancel);
        // Alert mode keeps a single button: Cancel is removed and OK is moved to x = 0, keeping y
        // and z. For example, (80, -100, 0) becomes (0, -100, 0).
        this._BtnCancel.Remove();
        Vector3 position = this._BtnOK.transform.localPosition;
        this._BtnOK.transform.localPosition = new Vector3(0, position.y, position.z);
    }
    
    /// <summary>
    /// Null arguments keep the current IDs. This must run before Start, because the captions are
    /// resolved only there.
    /// </summary>
    public void InitText(int? idTitle, int? idOK, int? idCancel)
    {
        if(idTitle != null)
        {
            this._titleID = idTitle.Value;
        }
        if (idOK != null)
        {
            this._okID = idOK.Value;
        }
        if (idCancel != null)
        {
            this._cancelID = idCancel.Value;
        }
    }

    /// <summary>
    /// Unlike InitText, sizes are applied to the widgets at once.
    /// </summary>
    public void InitTextSize(int? titleSize, int? okSize, int? cancelSize)
    {
        if(titleSize.HasValue)
        {
            this._Title.fontSize = titleSize.Value;
        }
        if (okSize.HasValue)
        {
            this._BtnOK.SetLabelSize(okSize.Value);
        }
        if(cancelSize.HasValue)
        {
            this._BtnCancel.SetLabelSize(cancelSize.Value);
        }
    }
    
    public void InitContent(string text)
    {
        this._Content.text = text;
    }

    public void AppendBuyInfo(BuyInfo buyInfo)
    {
        Transform imgTransform = null;
        string priceType = buyInfo.priceType;
        // Coin and diamond prices get a sprite icon. Any other non-RMB type gets no icon, and
        // therefore no price label. RMB uses a text label in place of an icon.
        if(!priceType.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
        {
            UISprite icon = null;
            if (priceType.Equals(GameData.CurrencyTypeEnum.COI.ToString()))
            {
                icon = NGUITools.AddSprite(this._window, _atlas, GameData.ItemImgEnum.item_coin.ToString());
            }
            else if (priceType.Equals(GameData.CurrencyTypeEnum.DIA.ToString()))
            {
                icon = NGUITools.AddSprite(this._window, _atlas, GameData.ItemImgEnum.item_diamond.ToString());
            }
            if (null != icon)
            {
                icon.width  = 50;
                icon.height = 50;
                // Depth is set relative to the mask, so the icon draws above it.
                icon.depth  = this.mask.depth + 9;
                imgTransform = icon.transform;
            }
        }
        else
        {
            UILabel icon = NGUITools.AddWidget<UILabel>(this._window);
            icon.trueTypeFont = _font;
            icon.fontSize = 20;
            icon.fontStyle = FontStyle.Italic;
            icon.text = i18n.GetString(499);
            icon.overflowMethod = UILabel.Overflow.ResizeFreely;
            icon.depth = this.mask.depth + 11;
            imgTransform = icon.transform;
        }
        // The marker sits at x = -20. The left-pivoted price starts at x = 0, so its text begins
        // to the right of the marker.
        if (null != imgTransform)
        {
            imgTransform.localPosition = new Vector3(-20, -41, 0);
            UILabel price = NGUITools.AddWidget<UILabel>(this._window);
            price.trueTypeFont = _font;
            price.fontSize = 20;
            price.fontStyle = FontStyle.Italic;
            price.text = buyInfo.price.ToString();
            price.overflowMethod = UILabel.Overflow.ResizeFreely;
            price.pivot = UIWidget.Pivot.Left;
            price.depth = this.mask.depth + 11;
            price.transform.localPosition = new Vector3(0, -42, 0);
        }
    }

    public void DisableScale()
    {
        // Requires a SwitchScaleWidget on _window.
        this._window.GetComponent<SwitchScaleWidget>().IsEnable = false;
        this._isScale = false;
    }

    // Use this for initialization
    void Start()
    {
        _Title.text = i18n.GetString(_titleID);
        _BtnOK.SetLabel(_okID);
        _BtnCancel.SetLabel(_cancelID);
        
        // Delegates are bound once here, so DelOK, DelCancel and DelClose must be assigned before
        // Start runs.
        this._BtnOK.SetDelegate(this.DelOK);
        this._BtnCancel.SetDelegate(this.DelCancel);
        this._BtnClose.SetDelegate(this.DelClose);
    }

    public void MoveOut()
    {
        this._window.GetComponent<SwitchScaleWidget>().Out();
        // Each call adds a new TweenAlpha that fades this object from 1 to 0 over 0.2 s.
        TweenAlpha tweenAlpha = base.gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1;
        tweenAlpha.to = 0;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    /// <summary>
    /// Returns the controller given to InitDialog, or null if none was passed.
    /// </summary>
    public CommonController dialogTitleObject
    {
        get
        {
            return this._delClose;
        }
    }

    public bool IsScale
    {
        get
        {
            return _isScale;
        }
    }
}
