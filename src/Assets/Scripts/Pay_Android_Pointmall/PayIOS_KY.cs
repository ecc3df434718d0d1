/*
 * Passes payment to PlatformUtil.PayKY, ignoring indexPay; every result code counts as success,
 * and failures return 90.
 */
using UnityEngine;

public class PayIOS_KY : AbstractPayPlugin {
	public override void Pay(int indexPay)
	{
		PlatformUtil.INSTANCE.PayKY();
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
