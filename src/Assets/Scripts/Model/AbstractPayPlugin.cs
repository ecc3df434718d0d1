/// <summary>
/// Defines a payment back end. Subclasses must implement Pay and the two result-code handlers. The
/// four UI hooks default to no confirm dialogs and no loading display, with auto-pay after charge
/// on.
/// </summary>
public abstract class AbstractPayPlugin
{
    protected AbstractPayPlugin()
    {

    }

    public abstract void Pay(int payNumber);

    public abstract bool HandleSuccessCode(string code);

    public abstract int HandleFailedCode(string code);

    public virtual bool ShowConfirmDialog()
    {
        return false;
    }

    public virtual bool ShowConfirmDialog4ItemLack2Pay()
    {
        return false;
    }

    public virtual bool ShowPayLoading()
    {
        return false;
    }

    public virtual bool AutoPayAfterCharge()
    {
        return true;
    }
}
