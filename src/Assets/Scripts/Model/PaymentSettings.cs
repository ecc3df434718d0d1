public class PaymentSettings
{
}
