/// <summary>
/// Team numbers as stored in "myTeam" and in profile records.
/// </summary>
public class fakeMgr
{
    public enum teams
    {
        esteghal = 0,
        perspolis = 1,
        tractor = 2
    }
}
