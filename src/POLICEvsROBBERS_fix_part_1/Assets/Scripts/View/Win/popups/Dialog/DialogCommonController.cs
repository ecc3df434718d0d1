/*
 * Drives the common confirm dialog built by ComponentConstant. Awake routes the view's OK, cancel
 * and close delegates to private handlers and disables the store and level views. The chainable
 * Init methods adjust the view before it starts. Each close path re-enables the caller's view and
 * the store and level views, runs the matching callback, and removes the dialog after any exit
 * animation.
 */
using UnityEngine;

public class DialogCommonController:AbstractController
{
    private DialogCommonView _view;

    void Awake()
    {
        _view = this.GetComponent<DialogCommonView>();
        _view.DelOK          = new UIEventListener.VoidDelegate(this.CloseByOK);
        _view.DelCancel      = new UIEventListener.VoidDelegate(this.CancelByOK);
        _view.DelClose       = new UIEventListener.VoidDelegate(this.CancelByOK);

        DisableStoreView();
        DisableLevelView();
    }

    // Use this for initialization
    void Start()
    {
    }

    #region UI配置
    
    /// <summary>
    /// Call this before DialogCommonView.Start if it should reach the close button, because Start
    /// copies DelClose onto the button at that point; Back reads DelClose at call time either way.
    /// Passing true makes closing skip both callbacks.
    /// </summary>
    public DialogCommonController ReverseDelClose(bool isRverse)
    {
        if(isRverse)
        {
            _view.DelClose = new UIEventListener.VoidDelegate(this.OK);
        }
        else
        {
            _view.DelClose = new UIEventListener.VoidDelegate(this.CloseByOK);
        }
        return this;
    }
    
    public DialogCommonController InitText(int? idTitle, int? idOK, int? idCancel)
    {
        _view.InitText(idTitle, idOK, idCancel);
        return this;
    }

    public DialogCommonController InitTextSize(int? titleSize, int? okSize, int? cancelSize)
    {
        _view.InitTextSize(titleSize, okSize, cancelSize);
        return this;
    }
    
    public DialogCommonController InitContent(string content)
    {
        _view.InitContent(content);
        return this;
    }

    public DialogCommonController AppendBuyInfo(BuyInfo buyInfo)
    {
        // A null buyInfo or a price of 0 or less adds nothing.
        if (null != buyInfo && buyInfo.price > 0)
        {
            _view.AppendBuyInfo(buyInfo);
        }
        return this;
    }

    public DialogCommonController DisableScale()
    {
        _view.DisableScale();
        return this;
    }

    #endregion

    #region OK&Cancel & close

    private void CloseByOK(GameObject aObject)
    {
        if (null != _view.dialogTitleObject)
        {
            _view.dialogTitleObject.EnableView();
        }
        // The caller's view is re-enabled before the callback runs, so the callback sees it active
        // again.
        if(null != _view.CallbackOK)
        {
            _view.CallbackOK(aObject);
        }
        
        EnableStoreView();
        EnableLevelView();

        Close();
    }

    private void CancelByOK(GameObject aObject)
    {
        if (null != _view.dialogTitleObject)
        {
            _view.dialogTitleObject.EnableView();
        }
        if (null != _view.CallbackCancel)
        {
            _view.CallbackCancel(aObject);
        }
        
        EnableStoreView();
        EnableLevelView();
        
        Close();
    }

    private void OK(GameObject aObject)
    {
        if (null != _view.dialogTitleObject)
        {
            _view.dialogTitleObject.EnableView();
        }

        EnableStoreView();
        EnableLevelView();
        
        Close();
    }

    private void Close()
    {
        // The 0.2 s delay matches MoveOut's fade. When scaling is disabled, as happens under a
        // slowed time scale, removal happens at once.
        if(_view.IsScale)
        {
            _view.MoveOut();
            Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            CloseInvoke();
        }
    }
    #endregion
    protected void CloseInvoke()
    {
        Remove();
    }

    /// <summary>
    /// The back key behaves like the dialog's close button.
    /// </summary>
    public override void Back(GameObject back)
    {
        _view.DelClose(back);
    }
}
