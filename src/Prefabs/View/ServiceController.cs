/*
 * Runs the customer-service popup. Create instantiates it under the object tagged PanelRoot with
 * that object's local transform, disables the caller's CommonController and pushes the popup onto
 * the calling controller's view stack. Awake gives each ServiceView button a handler: call,
 * feedback and suggestion close the popup first, while the copy actions keep it open. Back
 * re-enables the CommonController, plays the view's move-out and removes the popup after 0.2 s.
 */
using UnityEngine;

public class ServiceController : AbstractController {

	private ServiceView _pView;

	private CommonController _cc;
	private AbstractController _ac;

	#region MONOBEHAVIOR

	void Awake(){
		_pView = GetComponent<ServiceView>();
		_pView.delBack = Back;
		_pView.delCall = delegate(GameObject go){
			Back(go);
			// Spaces are removed before dialing, while the label keeps them.
			PlatformUtil.CallPhone(Constant.txtPhoneNum.Replace(" ", string.Empty));
		};
		_pView.delCopyQQ = delegate(GameObject go) {
			PlatformUtil.CopyText(Constant.txtQQNum);
			_pView.QQCopyed();
		};
		_pView.delFeedback = delegate(GameObject go) {
			Back(go);
			OptionController.Create(_ac, 4, _cc);
		};
		_pView.delSuggestion = delegate(GameObject go) {
			Back(go);
			OptionController.Create(_ac, 2, _cc);
		};
		_pView.delCopyQQGroup = delegate(GameObject go) {
			PlatformUtil.CopyText(Constant.txtQQGroupNum);
			_pView.QQGroupCopyed();
		};
	}
	
	void Start () {
		
	}

	#endregion

	private void SetCommonController(CommonController cc, AbstractController ac){
		_cc = cc;
		_ac = ac;
		
		if(null != cc){
			cc.DisableView();
		}
				
	}
	
	public override void Back(GameObject go){
		if(null != _cc){
			_cc.EnableView();
		}
		
		_pView.MoveOut();
		Invoke("BackInvoke", 0.2f);
	}
	
	protected void BackInvoke(){
		Remove();
	}

	public static AbstractController Create(CommonController cc, AbstractController ac){
		
		GameObject goInfoController = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewService"));
		GameObject root = GameObject.FindGameObjectWithTag("PanelRoot");
		goInfoController.transform.parent = root.transform;
		goInfoController.transform.localPosition = root.transform.localPosition;
		goInfoController.transform.localScale = root.transform.localScale;
		goInfoController.transform.localEulerAngles = root.transform.localEulerAngles;
		goInfoController.GetComponent<ServiceController>().SetCommonController(cc, ac);
		AbstractController gic = goInfoController.GetComponent<ServiceController>();
		// ac must be non-null here, while cc may be null.
		ac.PushView(gic);
		return gic;
	}

}
