/// <summary>
/// Makes this image pop out from nothing where a reward lands, as the coin's does.
/// </summary>
public class tolid_delkhah_heart : tolid_delkhah_coin
{
    public void tolidHeart()
    {
        tolidCoin();
    }
}
