/*
 * A static front for platform services. The first read of INSTANCE picks PlatformAndroid on
 * Android and PlatformEditor everywhere else, caches it, and every wrapper forwards to that one
 * object. Pay supplies the source argument itself by asking the same instance for GetPayWay. The
 * helpers at the end read named config params and turn them into values: a channel prefix test,
 * the hero name, the demo time, and a flag that is on only for "1".
 */
using UnityEngine;

/// <summary>
/// 平台接口: 统计、反馈、支付等都经由当前平台的实现
/// </summary>
public class PlatformUtil
{
	/// <summary>
	/// This stays null until the first INSTANCE read, and is never replaced afterwards.
	/// </summary>
	private static PlatformInterface instance;

	public static PlatformInterface INSTANCE
	{
		get
		{
			// Only the first read creates the implementation. Later reads return the same object,
			// so per-platform state held there lives for the whole session.
			if (instance == null)
			{
				if (Application.platform == RuntimePlatform.Android)
					instance = new PlatformAndroid();
				else
					instance = new PlatformEditor();
			}
			return instance;
		}
	}

	public static string GetPhoneModel() { return INSTANCE.GetModel(); }
	public static string GetVersionName() { return INSTANCE.GetVersionName(); }
	public static void CopyText(string text) { INSTANCE.CopyText(text); }
	public static void Comment() { INSTANCE.Comment(); }
	public static void CallPhone(string number) { INSTANCE.CallPhone(number); }
	public static void OnEvent(string eventId, string label) { INSTANCE.OnEvent(eventId, label); }
	public static void ShowFeedBack() { INSTANCE.ShowFeedBack(); }
	public static void StartLevel(string level) { INSTANCE.StartLevel(level); }
	public static void FailLevel(string level) { INSTANCE.FailLevel(level); }
	public static void FinishLevel(string level) { INSTANCE.FinishLevel(level); }
	/// <summary>
	/// Callers never pass the pay source; it is taken from the platform at call time.
	/// </summary>
	public static void Pay(double money, double coin) { INSTANCE.Pay(money, coin, INSTANCE.GetPayWay()); }
	public static void Pay(double money, string item, int number, double price) { INSTANCE.Pay(money, item, number, price, INSTANCE.GetPayWay()); }
	public static void Buy(string item, int number, double price) { INSTANCE.Buy(item, number, price); }
	public static void Use(string item, int number, double price) { INSTANCE.Use(item, number, price); }
	public static void Bonus(string item, int num, double price, int trigger) { INSTANCE.Bonus(item, num, price, trigger); }
	public static void Resume() { INSTANCE.Resume(); }
	public static void Pause() { INSTANCE.Pause(); }
	public static void FlushData() { INSTANCE.FlushData(); }
	/// <summary>
	/// For the gift flag built on this, any value other than exactly "1" gives false, including
	/// null and "true".
	/// </summary>
	public static string GetConfigParams(string key, bool appendChannel) { return INSTANCE.GetConfigParams(key, appendChannel); }
	public static string GetChannelId() { return INSTANCE.GetChannelId(); }

	/// <summary>
	/// UC渠道
	/// </summary>
	public static bool IsUCChannel()
	{
		string channel = GetChannelId();
		// A null channel gives false. The test lowercases first, so "UC_Store" and "uc" both
		// match.
		return channel != null && channel.ToLower().StartsWith("uc");
	}

	/// <summary>
	/// 默认昵称: 由平台给出
	/// </summary>
	public static string GetDefaultHeroName() { return GetConfigParams("default_hero_name", false); }

	/// <summary>
	/// 试玩版截止时间: 在线参数
	/// </summary>
	public static string GetOnlineDemoTime() { return GetConfigParams("demo_time", true); }

	/// <summary>
	/// 首次进入时是否弹出礼包: 在线参数
	/// </summary>
	public static bool NeedShowGiftStart() { return "1".Equals(GetConfigParams("show_gift_start", true)); }
}
