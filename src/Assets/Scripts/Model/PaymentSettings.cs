/// <summary>
/// 支付点设置: 人民币购买的物品按顺序编号为支付点
/// </summary>
public class PaymentSettings
{
	/// <summary>
	/// Pay points count only RMB items, one-based in BuyInfoData.INFOS order; a non-RMB or unknown
	/// buyID gives -1.
	/// </summary>
	public static int GetPayPointFromBuyID(int buyID)
	{
		int payPoint = 0;
		foreach (BuyInfo info in BuyInfoData.INFOS)
		{
			if (info.CurrencyName.Equals(GameData.CurrencyTypeEnum.RMB.ToString()))
			{
				payPoint++;
				if (info.buyId == buyID)
				{
					return payPoint;
				}
			}
		}
		return -1;
	}
}
