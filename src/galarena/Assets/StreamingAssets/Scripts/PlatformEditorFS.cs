using UnityEngine;

/// <summary>
/// 模拟UC、豌豆荚、oppo等支持sdk
/// </summary>
public class PlatformEditor : AbstractPlatformPay, PlatformInterface
{
	/// <summary>
	/// 获取模式
	/// </summary>
	public string GetModel() { return null; }
	public string GetVersionName() { return null; }

	/// <summary>
	/// 获取IMSI值（国际移动用户身份码）
	/// </summary>
	public string GetIMSI() { return string.Empty; }

	/// <summary>
	/// 获取本机电话号码
	/// </summary>
	public string GetPhoneNumber() { return string.Empty; }

	/// <summary>
	/// 复制文本到系统粘贴板
	/// </summary>
	public void CopyText (string text)
	{
		TextEditor t = new TextEditor ();
		t.content = new GUIContent (text);
		t.OnFocus ();
		t.Copy ();
	}

	public void Comment ()
	{
		Debug.Log("Comment");
	}

	/// <summary>
	/// 呼叫电话
	/// </summary>
	public void CallPhone (string phone)
	{
		Debug.Log("CallPhone : " + phone);
	}

	/// <summary>
	/// 事件统计管理
	/// </summary>
	/// <param name="eventId">Event identifier.</param>
	/// <param name="label">Label.</param>
	public void OnEvent(string eventId, string label)
	{
		Debug.Log("onEvent - eventId : " + eventId + "; label : " + label);
	}

	/// <summary>
	/// 用户反馈
	/// </summary>
	public void ShowFeedBack ()
	{
		Debug.Log("FeedBack");
	}
	
	#region 关卡统计

	/// <summary>
	/// 开始关卡时调用开始结算，例如开始副本，开始游戏关等
	/// </summary>
	/// <param name="level">当前关卡</param>
	public void StartLevel (string level)
	{
		Debug.Log("StartLevel - level : " + level);
	}
	
	/// <summary>
	/// 关卡失败调用，用于统计结算，例如副本失败，游戏失败等调用
	/// </summary>
	/// <param name="level">当前关卡</param>
	public void FailLevel (string level)
	{
		Debug.Log("FailLevel - level : " + level);
	}
	
	/// <summary>
	/// 过关时调用关卡结束，例如闯关成功，副本通关等
	/// </summary>
	/// <param name="level">当前关卡</param>
	public void FinishLevel (string level)
	{
		Debug.Log("FinishLevel - level : " + level);
	}

	#endregion 关卡统计

	#region 虚拟币统计

	/// <summary>
	/// 充值。(后面版本提供新接口 ,原接口不建议用)
	/// </summary>
	/// <param name="money">金额。使用当地货币单位计数，人民币（子单位：分）、美元（子单位：美分）、日元（子单位：日元）、韩元（子单位：战）</param>
	/// <param name="coin">虚拟币。</param>
	/// <param name="source">充值渠道，可以自定义 1:支付宝,2:网银，3:财付通， 4:苹果自己的, 其他:可以根据用户情况自定义,</param>
	public void Pay (double money, double coin, int source)
	{
		Debug.Log ("Pay - money : " + money + "; coin : " + coin + "; source : " + source);
	}
	
	/// <summary>
	/// 充值。(后面版本提供新接口 ,原接口不建议用)
	/// </summary>
	/// <param name="money">金额。使用当地货币单位计数，人民币（子单位：分）、美元（子单位：美分）、日元（子单位：日元）、韩元（子单位：战）</param>
	/// <param name="item">充值购买的道具名称。</param>
	/// <param name="number">充值购买的道具数量。</param>
	/// <param name="price">充值购买的道具单价。</param>
	/// <param name="source">充值渠道，可以自定义 1:支付宝,2:网银，3:财付通， 4:苹果自己的, 其他:可以根据用户情况自定义,</param>
	public void Pay (double money, string item, int number, double price, int source)
	{
		Debug.Log ("Pay - money : " + money + "; item : " + item + "; number : " + number + "; price : " + price + "; source : " + source);
	}
	
	/// <summary>
	/// 购买道具
	/// </summary>
	/// <param name="item">道具名称。</param>
	/// <param name="number">购买道具的数量。</param>
	/// <param name="price">购买道具的单价。</param>
	public void Buy (string item, int number, double price)
	{
		Debug.Log ("Buy - item : " + item + "; number : " + number + "; price : " + price);
	}
	
	/// <summary>
	/// 使用道具
	/// </summary>
	/// <param name="item">道具名称。</param>
	/// <param name="number">：使用道具数量。</param>
	/// <param name="price">：使用道具的单价，虚拟币计价。</param>
	public void Use (string item, int number, double price)
	{
		Debug.Log ("Use - item : " + item + "; number : " + number + "; price : " + price);
	}
	
	/// <summary>
	/// 获赠虚拟币
	/// </summary>
	/// <param name="item">虚拟币名称（默认可以是RMB）根据游戏产品特征而定）</param>
	/// <param name="num">个数。</param>
	/// <param name="price">虚拟货币单价。</param>
	/// <param name="trigger">获赠方式。</param>
	public void Bonus (string item, int num, double price, int trigger)
	{
		Debug.Log ("Bonus - item : " + item + "; num : " + num + "; price : " + price + "; trigger : " + trigger);
	}
	#endregion 虚拟币统计

	/// <summary>
	/// 继续统计
	/// </summary>
	public void Resume()
	{
		Debug.Log ("Resume");
	}
	
	/// <summary>
	/// 暂停统计
	/// </summary>
	public void Pause()
	{
		Debug.Log ("Pause");
	}
	
	/// <summary>
	/// 主动发送统计数据
	/// </summary>
	public void FlushData ()
	{
		Debug.Log ("FlushData");
	}
	
	/// <summary>
	/// 获取远程配置
	/// </summary>
	public string GetConfigParams (string strKey, bool bGetCache)
	{
		return null;
	}

	/// <summary>
	/// 渠道号-平台类型
	/// </summary>
	public string GetChannelId ()
	{
		return "editor";
	}

	public string GetMainChannelId ()
	{
		return GetChannelId ();
	}
	
	public int GetPayWay ()
	{
		return 0;
	}

	public void PayFree ()
	{
		Debug.Log ("PayFree");
	}

	public void PayMM (string productID)
	{
		Debug.Log ("PayMM : " + productID);
	}

	public void PayCU (string number)
	{
		Debug.Log ("PayCU : " + number);
	}

	public void PayCT (string paycode)
	{
		Debug.Log ("PayCT : " + paycode);
	}

	public void PayCM (bool isRepeated, string billingIndex)
	{
		Debug.Log ("PayCM : " + billingIndex);
	}

	public void PayAppStore (string productID)
	{
		Debug.Log ("PayAppStore : " + productID);
	}

	public void PayKY ()
	{
		Debug.Log ("PayKY");
	}
}
