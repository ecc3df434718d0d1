/*
 * Bridges the platform interface to the Java side. Each member fetches the Unity player's current
 * activity and calls a Java method of the same lower-camel name, passing its arguments through
 * unchanged and returning the Java result where there is one. PayCM is the one member that skips
 * the activity and goes to CmBillingAndroid.Instance instead. VerifyMono2 fills the static
 * IsPlayJar flag from Java, and Mono2_Success reports back to that same activity.
 */
using UnityEngine;

/// <summary>
/// 安卓平台: 经由 UnityPlayer 的 currentActivity 调用 Java 端的 sdk
/// </summary>
public class PlatformAndroid : AbstractPlatformPay, PlatformInterface
{
	/// <summary>
	/// 由自动测试的 jar 启动时为 true: 进入比赛即报告成功并退出
	/// </summary>
	public static bool IsPlayJar = false;

	/// <summary>
	/// A new UnityPlayer class handle and a fresh static lookup are made on every access, so each
	/// call reaches whichever activity is current at that moment.
	/// </summary>
	private static AndroidJavaObject Activity
	{
		get { return new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"); }
	}

	/// <summary>
	/// 询问 Java 端是否由自动测试的 jar 启动
	/// </summary>
	public static void VerifyMono2()
	{
		// IsPlayJar keeps its false default until this has run.
		IsPlayJar = Activity.Call<bool>("verifyMono2");
	}

	/// <summary>
	/// 向自动测试的 jar 报告成功
	/// </summary>
	public static void Mono2_Success()
	{
		Activity.Call("mono2Success");
	}

	public string GetModel() { return Activity.Call<string>("getModel"); }
	public string GetVersionName() { return Activity.Call<string>("getVersionName"); }
	public string GetIMSI() { return Activity.Call<string>("getIMSI"); }
	public string GetPhoneNumber() { return Activity.Call<string>("getPhoneNumber"); }
	public void CopyText(string text) { Activity.Call("copyText", text); }
	public void Comment() { Activity.Call("comment"); }
	public void CallPhone(string number) { Activity.Call("callPhone", number); }
	public void OnEvent(string eventId, string label) { Activity.Call("onEvent", eventId, label); }
	public void ShowFeedBack() { Activity.Call("showFeedBack"); }
	public void StartLevel(string level) { Activity.Call("startLevel", level); }
	public void FailLevel(string level) { Activity.Call("failLevel", level); }
	public void FinishLevel(string level) { Activity.Call("finishLevel", level); }
	/// <summary>
	/// Both Pay overloads call the Java "pay" method. AndroidJavaObject.Call builds the Java
	/// signature from the argument types, so this call (double, double, int) and the five-argument
	/// one reach different Java overloads.
	/// </summary>
	public void Pay(double money, double coin, int source) { Activity.Call("pay", money, coin, source); }
	public void Pay(double money, string item, int number, double price, int source) { Activity.Call("pay", money, item, number, price, source); }
	public void Buy(string item, int number, double price) { Activity.Call("buy", item, number, price); }
	public void Use(string item, int number, double price) { Activity.Call("use", item, number, price); }
	public void Bonus(string item, int num, double price, int trigger) { Activity.Call("bonus", item, num, price, trigger); }
	public void Resume() { Activity.Call("resume"); }
	public void Pause() { Activity.Call("pause"); }
	public void FlushData() { Activity.Call("flushData"); }
	/// <summary>
	/// appendChannel is passed straight to Java. The wrapper's helpers use false for the hero-name
	/// key and true for the online keys.
	/// </summary>
	public string GetConfigParams(string key, bool appendChannel) { return Activity.Call<string>("getConfigParams", key, appendChannel); }
	public string GetChannelId() { return Activity.Call<string>("getChannelId"); }
	public string GetMainChannelId() { return Activity.Call<string>("getMainChannelId"); }
	/// <summary>
	/// PlatformUtil feeds this value in as the source argument of both Pay overloads.
	/// </summary>
	public int GetPayWay() { return Activity.Call<int>("getPayWay"); }
	public void PayFree() { Activity.Call("payFree"); }
	public void PayMM(string productID) { Activity.Call("payMM", productID); }
	public void PayCU(string number) { Activity.Call("payCU", number); }
	public void PayCT(string paycode) { Activity.Call("payCT", paycode); }
	/// <summary>
	/// This is not an activity call: the request goes to the CM billing singleton, which receives
	/// isRepeated and the padded billing index.
	/// </summary>
	public void PayCM(bool isRepeated, string billingIndex) { CmBillingAndroid.Instance.Pay(isRepeated, billingIndex); }
	public void PayAppStore(string productID) { Activity.Call("payAppStore", productID); }
	public void PayKY() { Activity.Call("payKY"); }
}
