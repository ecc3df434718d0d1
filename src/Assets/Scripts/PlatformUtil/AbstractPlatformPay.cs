/// <summary>
/// Empty abstract base class that declares no members for subclasses.
/// </summary>
public abstract class AbstractPlatformPay
{
}
