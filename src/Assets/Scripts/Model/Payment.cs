using UnityEngine;

/// <summary>
/// 支付: 按支付通道选择支付插件
/// </summary>
public class Payment
{
	/// <summary>
	/// 当前支付通道, 由平台给出
	/// </summary>
	public static int m_curPayRouteID = PlatformUtil.INSTANCE.GetPayWay();

	/// <summary>
	/// 支付结果回调: 是否成功, 错误码
	/// </summary>
	public delegate void PayResultDelegate(bool isSuccess, int errorCode);

	private static AbstractPayPlugin m_payPlugin;
	private static PayResultDelegate m_payResultDelegate;

	/// <summary>
	/// 当前通道的支付插件: iOS 为快用, 其余为免费版
	/// </summary>
	private static AbstractPayPlugin PayPlugin
	{
		get
		{
			if (m_payPlugin == null)
			{
				if (Application.platform == RuntimePlatform.IPhonePlayer)
					m_payPlugin = new PayIOS_KY();
				else
					m_payPlugin = new PayAnd_FREE();
			}
			return m_payPlugin;
		}
	}

	/// <summary>
	/// 支付SDK名称(统计用)
	/// </summary>
	public static string PAY_SDK
	{
		get { return PayPlugin.GetType().Name; }
	}

	/// <summary>
	/// 发起支付: 结果由支付监听(ObjPay)回传
	/// </summary>
	public static void Pay(int buyID, PayResultDelegate resultDelegate, object param)
	{
		m_payResultDelegate = resultDelegate;
		PayPlugin.Pay(PaymentSettings.GetPayPointFromBuyID(buyID));
	}

	public static bool NeedShowConfirmDialog()
	{
		return PayPlugin.ShowConfirmDialog();
	}

	public static bool NeedShowConfirmDialog4ItemLack2Pay()
	{
		return PayPlugin.ShowConfirmDialog4ItemLack2Pay();
	}

	public static bool NeedShowPayLoading()
	{
		return PayPlugin.ShowPayLoading();
	}

	public static bool AutoPayAfterCharge()
	{
		return PayPlugin.AutoPayAfterCharge();
	}
}
