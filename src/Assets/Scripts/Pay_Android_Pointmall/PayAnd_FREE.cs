/*
 * Passes payment to PlatformUtil.PayFree without using indexPay, counts every result code as
 * success, and maps every failure to the fixed code 90.
 */
using UnityEngine;

/// <summary>
/// Free models branch processing
/// </summary>
public class PayAnd_FREE : AbstractPayPlugin
{
    public override void Pay(int indexPay)
    {
        PlatformUtil.INSTANCE.PayFree();
    }

    public override bool HandleSuccessCode(string resultCode)
    {
        bool success = true;

        return success;
    }

    public override int HandleFailedCode(string resultCode)
    {
        int failedCodeInt = 90;
        
        return failedCodeInt;
    }
}
