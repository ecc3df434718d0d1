/*
 * Sends a pay point to the CM billing channel and maps its result: only "success" counts as paid,
 * and any failure yields code 10.
 */
using UnityEngine;

/// <summary>
/// 中国移动计费(支付通道14): 确认与结果界面由计费SDK自己显示
/// </summary>
public class PayAnd_CM : AbstractPayPlugin
{
    public override void Pay(int indexPay)
    {
        // The index is zero-padded to three digits, so pay point 7 is sent as "007".
        PlatformUtil.INSTANCE.PayCM(true, indexPay.ToString("000"));
    }

    public override bool HandleSuccessCode(string resultCode)
    {
        return "success".Equals(resultCode);
    }

    public override int HandleFailedCode(string resultCode)
    {
        //SDK已提示支付失败, 游戏按取消处理, 不再弹出失败框
        int failedCodeInt = 10;

        return failedCodeInt;
    }
}
