// Stand-in for China Mobile's billing SDK plug-in for Unity (CmBillingAndroid): a billing service, not rebuilt.
// Every payment is answered as not paid, to the pay listener (the object tagged "ObjPay", message "onPayResult").
// Only a test's own call may change the answer, through paidForTest.
using UnityEngine;

public class CmBillingAndroid
{
	public const string RESULT_PAID = "success";
	public const string RESULT_UNPAID = "failed";

	static readonly CmBillingAndroid instance = new CmBillingAndroid();
	public static CmBillingAndroid Instance { get { return instance; } }

	// The billing SDK's own sound switch, which the game follows on this pay route.
	public bool musicEnabled = true;
	// For tests only: nothing in the game or its start sets this.
	public bool paidForTest;

	public bool IsMusicEnabled() { return musicEnabled; }

	public void Pay(bool isRepeated, string billingIndex)
	{
		GameObject listener = GameObject.FindGameObjectWithTag("ObjPay");
		if (listener != null)
			listener.SendMessage("onPayResult", paidForTest ? RESULT_PAID : RESULT_UNPAID, SendMessageOptions.DontRequireReceiver);
	}
}
