/// <summary>
/// Price kinds; members number from 0 in declaration order, Coins first.
/// </summary>
public enum PriceType
{
    Coins,
    Diamonds,
    Ads,
    Reedem
}
