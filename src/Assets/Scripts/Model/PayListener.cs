using UnityEngine;

/// <summary>
/// 支付监听: 预设 ObjPay 上的脚本, 接收支付SDK的结果(onPayResult)交给 Payment
/// </summary>
public class PayListener : MonoBehaviour
{
	void onPayResult(string resultCode)
	{
		Payment.OnPayResult(resultCode);
	}
}
