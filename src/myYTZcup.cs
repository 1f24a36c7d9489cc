using UnityEngine;

/// <summary>
/// The YTZ cup the player is in, read from one ';'-separated record whose field 0 is the cup id.
/// </summary>
public class myYTZcup : MonoBehaviour
{
    public long id_YTZ;

    public void set_myYTZcup(string record)
    {
        string[] word = record.Split(';');
        for (int i = 0; i < word.Length - 1; i++)
        {
            print(word[i]);
        }

        id_YTZ = long.Parse(word[0]);
    }
}
