/*
 * Keeps the player's chest slots in step with the game server. getTime_date fetches the server
 * clock into OptionGen.timeServer, and the chest code reads that value for "now", so the clock
 * must be fetched before any chest is placed. Each chest lives in PlayerPrefs under the keys
 * name_startTime and name_type. Read_sandooghha_az_server copies the server's rows into those
 * keys. gozashtan_sandoogh writes a chest locally first and then posts it to the server, while
 * etaye_sandoogh_free adds the two timed free chests through it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class sandoogh : MonoBehaviour
{
    /// <summary>
    /// Set to 1 when the time request succeeds and to 2 when it fails, so callers can poll it after
    /// starting the request.
    /// </summary>
    public int getTime_date_ok_state;
    /// <summary>
    /// Set to 1 when the chest rows are read and to 2 on a network error.
    /// </summary>
    public int Read_sandoogh_state;

    public bool bordi;
    public bool mosavi;

    public Text txt_coin_result_game;
    public Text txt_tajrobe_result_game;
    public Text txt_tedad_almas_shekar;
    public Text txt_tedad_jayeze_cup;

    public int[] bazikonha2_arr = new int[] { 1, 13, 25, 35, 57, 58, 59 };
    public int[] shodiha_arr = new int[] { 3, 4, 5, 6, 7, 8, 15, 28, 38, 46, 47 };
    public int[] defaeiha_arr = new int[] { 18, 40, 42, 21, 30, 48, 37, 39, 36, 50 };
    public int[] hamleiha_arr = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 14, 15, 16, 17, 19, 20, 26, 27, 28, 29, 31, 38, 46, 47, 49, 51, 52 };
    public int[] kamyab_hamleiha_arr = new int[] { 14, 15, 16, 17, 19, 20, 26, 28, 29 };
    public int[] afsanei_hamleiha_arr = new int[] { 27, 31, 38, 46, 47, 49, 51, 52 };
    public int[] avatorha_arr = new int[] { 12, 23, 24, 33, 34, 43, 44, 45, 54, 55, 56 };

    private string MyDomain = "https://game-server.example";
    private string getCurrTime = "/esm_php/log_game/getCurrTime.php?";
    private string displaySandooghha = "/esm_php/sandoogh/displaySandooghha.php?";
    private string updateSandoogh = "/esm_php/sandoogh/updateSandoogh.php?";

    /// <summary>
    /// The slots are numbered 1 to 4 in the keys sandoogh1 to sandoogh4.
    /// </summary>
    private int tedad_khane_sandoogh = 4;
    /// <summary>
    /// This is 14400 seconds, compared against start times that are kept in seconds.
    /// </summary>
    private long zamane_sandoogh_free = 4 * 3600;

    public void getTime_date_from_server()
    {
        StartCoroutine(getTime_date());
    }

    IEnumerator getTime_date()
    {
        // A random id makes each request URL differ from the last one.
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + getCurrTime + "id=" + Randomm);
        yield return hs_get;
        long zaman;
        // A reply that is not a whole number fails the same way as a network error and gives state
        // 2.
        if (hs_get.error != null || !long.TryParse(hs_get.text.Trim(), out zaman))
        {
            Debug.Log("There was an error getting the time: " + hs_get.error);
            getTime_date_ok_state = 2;
        }
        else
        {
            // The server answers in seconds; timeServer is kept in milliseconds.
            OptionGen.timeServer_sec = zaman.ToString();
            // For example, a reply of 1000 is stored as "1000" seconds and as "1000000"
            // milliseconds.
            OptionGen.timeServer = (zaman * 1000).ToString();
            print("timeServer:  " + OptionGen.timeServer);
            getTime_date_ok_state = 1;
        }
    }

    public void Read_sandooghha()
    {
        StartCoroutine(Read_sandooghha_az_server());
    }

    /// <summary>
    /// Each '~'-ended row is "name;startTime" or "name;startTime;type", name being one of
    /// sandoogh1..sandoogh4, sandooghFree1, sandooghFree2.
    /// </summary>
    IEnumerator Read_sandooghha_az_server()
    {
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        WWW hs_get = new WWW(MyDomain + displaySandooghha + "code_user=" + PlayerPrefs.GetString("code_user") + "&id=" + Randomm);
        yield return hs_get;
        if (hs_get.error != null)
        {
            Debug.Log("There was an error reading the chests: " + hs_get.error);
            Read_sandoogh_state = 2;
        }
        else
        {
            string[] radifha = hs_get.text.Split('~');
            // The last piece after the final '~' is skipped, because it is empty when the reply
            // ends with '~'; "sandoogh1;500;-1~" yields one row.
            for (int i = 0; i < radifha.Length - 1; i++)
            {
                string[] sotoonha = radifha[i].Trim().Split(';');
                PlayerPrefs.SetString(sotoonha[0] + "_startTime", sotoonha[1]);
                // Two-field rows keep the type already stored for that name.
                if (sotoonha.Length > 2)
                {
                    PlayerPrefs.SetString(sotoonha[0] + "_type", sotoonha[2]);
                }
            }
            Read_sandoogh_state = 1;
        }
    }

    public void etaye_Win_sandoogh()
    {
        // A won chest takes the current arena id as its type.
        gozashtan_sandoogh(OptionGen.arena_id);
    }

    /// <summary>
    /// Each of the two free chests comes back four hours after it was last taken.
    /// </summary>
    public void etaye_sandoogh_free()
    {
        long zaman_hal = System.Convert.ToInt64(OptionGen.timeServer) / 1000;
        for (int k = 1; k <= 2; k++)
        {
            string name_free = "sandooghFree" + k;
            // For example, a chest taken at 10000 with now at 24400 differs by 14400, so it is
            // due.
            if (zaman_hal - System.Convert.ToInt64(PlayerPrefs.GetString(name_free + "_startTime")) >= zamane_sandoogh_free)
            {
                // A free chest is placed with type 0, and its own timer restarts only if a slot
                // was free.
                if (gozashtan_sandoogh(0))
                {
                    PlayerPrefs.SetString(name_free + "_startTime", zaman_hal.ToString());
                    StartCoroutine(sabt_sandoogh_on_server(name_free, zaman_hal.ToString(), ""));
                }
                // At most one free chest is handled per call. When no slot is free, the due chest
                // keeps its old time and stays due.
                break;
            }
        }
    }

    /// <summary>
    /// Puts a chest of the given type in the first empty slot (type -1), its timer starting now.
    /// Returns false when all four slots are taken.
    /// </summary>
    private bool gozashtan_sandoogh(int type)
    {
        long zaman_hal = System.Convert.ToInt64(OptionGen.timeServer) / 1000;
        for (int i = 1; i <= tedad_khane_sandoogh; i++)
        {
            // Only the exact string "-1" marks a slot as empty.
            if (PlayerPrefs.GetString("sandoogh" + i + "_type") == "-1")
            {
                PlayerPrefs.SetString("sandoogh" + i + "_type", type.ToString());
                PlayerPrefs.SetString("sandoogh" + i + "_startTime", zaman_hal.ToString());
                // PlayerPrefs is updated before the post, and a failed post is only logged, so the
                // local value stays.
                StartCoroutine(sabt_sandoogh_on_server("sandoogh" + i, zaman_hal.ToString(), type.ToString()));
                return true;
            }
        }
        return false;
    }

    IEnumerator sabt_sandoogh_on_server(string name_sandoogh, string startTime, string type)
    {
        int Randomm = UnityEngine.Random.Range(1000, 30000);
        // Free-chest rows are posted with an empty type.
        string post_url = updateSandoogh + "code_user=" + PlayerPrefs.GetString("code_user") + "&name=" + name_sandoogh + "&startTime=" + startTime + "&type=" + type + "&id=" + Randomm;
        print("post_url:   " + post_url);
        WWW hs_post = new WWW(MyDomain + post_url);
        yield return hs_post;
        if (hs_post.error != null)
        {
            print("There was an error posting the chest: " + hs_post.error);
        }
    }
}
