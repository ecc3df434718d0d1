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
}
