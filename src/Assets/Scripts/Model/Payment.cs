/*
 * Routes purchases to a payment plugin chosen by platform and pay route, and hands the
 * asynchronous result back to the caller. Pay stores the callback and the pay point. When the
 * result arrives, OnPayResult sends a statistics event and calls the stored callback once. Only
 * one payment is tracked at a time, so a second Pay before the first result replaces the callback
 * and the pay point. PayPlugin builds a new plugin object on every access.
 */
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

	/// <summary>
	/// This callback is set by Pay and cleared by OnPayResult.
	/// </summary>
	private static PayResultDelegate m_payResultDelegate;
	private static int m_payPoint;

	/// <summary>
	/// 当前通道的支付插件: 编辑器直接成功, iOS 为快用, 通道14为中国移动, 其余为免费版
	/// </summary>
	private static AbstractPayPlugin PayPlugin
	{
		get
		{
			// The editor is checked first, then iPhone, then pay route 14; any other case uses the
			// free plugin. m_curPayRouteID is read once, when the class is first used.
			if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
				return new Pay_Editor();
			if (Application.platform == RuntimePlatform.IPhonePlayer)
				return new PayIOS_KY();
			if (m_curPayRouteID == 14)
				return new PayAnd_CM();
			return new PayAnd_FREE();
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
		// The pay point is kept so the result event can name the goods it belongs to.
		m_payPoint = PaymentSettings.GetPayPointFromBuyID(buyID);
		PayPlugin.Pay(m_payPoint);
	}

	/// <summary>
	/// 支付结果: 支付监听(ObjPay)收到SDK回调时调用, 统计后交给发起支付时的回调
	/// </summary>
	public static void OnPayResult(string resultCode)
	{
		// The plugin decides success; the error code is 0 on success and is otherwise taken from
		// the plugin.
		bool isSuccess = PayPlugin.HandleSuccessCode(resultCode);
		int errorCode = isSuccess ? 0 : PayPlugin.HandleFailedCode(resultCode);
		if (isSuccess)
		{
			GameSettings.Charged();
			UMengConstant.OnEvent(UMengConstant.PAY, string.Format(UMengConstant.GOODS_X_OK_Y, Utils.FormatDoubleDigit(m_payPoint), PAY_SDK));
		}
		else
			UMengConstant.OnEvent(UMengConstant.PAY, string.Format(UMengConstant.GOODS_X_FAILED_Y, Utils.FormatDoubleDigit(m_payPoint), errorCode, PAY_SDK));

		// The callback is cleared before it is called, so a repeated result does not call it again
		// and a new Pay started inside the callback keeps its own callback.
		PayResultDelegate resultDelegate = m_payResultDelegate;
		m_payResultDelegate = null;
		if (resultDelegate != null)
			resultDelegate(isSuccess, errorCode);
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
