/// <summary>
/// Contract for the platform-specific services the game calls. It covers device and app queries,
/// clipboard and phone actions, and analytics for events, level start, fail and finish, payments,
/// purchases, item use and bonuses. It also covers Pause, Resume and FlushData, config lookup by
/// key with a channel flag, and channel ids. GetPayWay returns an integer, and a group of Pay
/// methods takes product or billing codes.
/// </summary>
public interface PlatformInterface
{
    string GetModel();
    string GetVersionName();
    string GetIMSI();
    string GetPhoneNumber();
    void CopyText(string text);
    void Comment();
    void CallPhone(string number);
    void OnEvent(string eventId, string label);
    void ShowFeedBack();
    void StartLevel(string level);
    void FailLevel(string level);
    void FinishLevel(string level);
    void Pay(double money, double coin, int source);
    void Pay(double money, string item, int number, double price, int source);
    void Buy(string item, int number, double price);
    void Use(string item, int number, double price);
    void Bonus(string item, int num, double price, int trigger);
    void Resume();
    void Pause();
    void FlushData();
    string GetConfigParams(string key, bool appendChannel);
    string GetChannelId();
    string GetMainChannelId();
    int GetPayWay();
    void PayFree();
    void PayMM(string productID);
    void PayCU(string number);
    void PayCT(string paycode);
    void PayCM(bool isRepeated, string billingIndex);
    void PayAppStore(string productID);
    void PayKY();
}
