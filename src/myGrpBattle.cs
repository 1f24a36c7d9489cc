using UnityEngine;

/// <summary>
/// The clan battle the player's group is in, read from one ';'-separated record:
/// 0 battle id, 1 and 2 the codes of the two groups.
/// </summary>
public class myGrpBattle : MonoBehaviour
{
    public long id_Battle;
    public string code_GRP2;

    public void set_myGrpBattle(string record)
    {
        string[] word = record.Split(';');
        for (int i = 0; i < word.Length - 1; i++)
        {
            print(word[i]);
        }

        id_Battle = long.Parse(word[0]);
        // code_GRP2 is always the rival: whichever of the two codes is not the player's group.
        if (word[1] == PlayerPrefs.GetString("code_GRP"))
        {
            code_GRP2 = word[2];
        }
        else
        {
            code_GRP2 = word[1];
        }
    }
}
