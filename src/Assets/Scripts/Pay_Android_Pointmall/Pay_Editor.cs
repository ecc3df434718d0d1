/*
 * Fakes a finished payment with no platform call: Pay reports "success" straight to the
 * ObjPay-tagged object, and every failure maps to 90.
 */
using UnityEngine;

public class Pay_Editor : AbstractPayPlugin
{
	public override void Pay (int indexPay){
        GameObject gameObject = GameObject.FindGameObjectWithTag("ObjPay");
        // If no object carries the ObjPay tag, no result is reported.
        if (gameObject)
        {
            gameObject.SendMessage("onPayResult", "success");
        }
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
