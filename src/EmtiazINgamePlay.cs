/*
 * Counts dribbles in the PlayerPrefs key "Number_coinDrible", shows the count on the
 * BarCounterDrible Animator, and pays a coin reward on every seventh one. Start restores the bar
 * from the stored count. generat_emtiazDrible_normal spawns a score popup and starts
 * chek_emtiazDrible. After a delay, that coroutine adds one, fires the matching trigger and, at
 * seven or more, resets the count, calls etaye_coin_for_drible(1) on the btn_Handeler and spawns a
 * coin effect. generat_emtiazDrible_Mamuriat only spawns its own popup and does not touch the
 * count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EmtiazINgamePlay : MonoBehaviour
{
    public btn_Handeler btn_Hand_in_EmtiazINgamePlay;
    public GameObject parentGenerate_Drible;
    public GameObject parentGenerate_coin;
    public GameObject BarCounterDrible;
    public GameObject coinDaryafShodeDrible;
    public Transform point_coinDaryafShodeDrible;

    public GameObject emtiazDrible_normal;
    public Transform point_emtiazDrible_normal;

    public GameObject emtiazDrible_Mamuriat;
    public Transform point_emtiazDrible_Mamuriat;

    void Start()
    {
        // A missing key reads as 0, and 0 or any value above 7 plays nothing here, which leaves
        // the bar in its default state. A normalized time of 3 starts each state past its end, so
        // a non-looping clip jumps to its saved level instead of replaying the fill.
        if (PlayerPrefs.GetInt("Number_coinDrible") == 1)
        {
            BarCounterDrible.GetComponent<Animator>().Play("1", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 2)
        {
            BarCounterDrible.GetComponent<Animator>().Play("2", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 3)
        {
            BarCounterDrible.GetComponent<Animator>().Play("3", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 4)
        {
            BarCounterDrible.GetComponent<Animator>().Play("4", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 5)
        {
            BarCounterDrible.GetComponent<Animator>().Play("5", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 6)
        {
            BarCounterDrible.GetComponent<Animator>().Play("6", -1, 3f);
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 7)
        {
            BarCounterDrible.GetComponent<Animator>().Play("7", -1, 3f);
        }
    }

    public IEnumerator generat_emtiazDrible_normal()
    {
        GameObject gameobject = Instantiate(emtiazDrible_normal, point_emtiazDrible_normal.position, emtiazDrible_normal.transform.rotation);
        // SetParent keeps the world position taken from the spawn point. The local scale is then
        // reset to 1, so the popup takes on the parent's scale instead of keeping the prefab's
        // world size.
        gameobject.transform.SetParent(parentGenerate_Drible.transform);
        gameobject.transform.localScale = new Vector2(1f, 1f);

        // Every normal popup starts its own check, so several dribbles close together each add one
        // to the count after their own delay.
        StartCoroutine("chek_emtiazDrible");
        yield return null;
    }

    public IEnumerator generat_emtiazDrible_Mamuriat()
    {
        GameObject gameobject = Instantiate(emtiazDrible_Mamuriat, point_emtiazDrible_Mamuriat.position, emtiazDrible_Mamuriat.transform.rotation);
        gameobject.transform.SetParent(parentGenerate_Drible.transform);
        gameobject.transform.localScale = new Vector2(1f, 1f);
        yield return null;
    }
    IEnumerator chek_emtiazDrible()
    {
        yield return new WaitForSeconds(1.6f);
        // Trace: a stored 6 becomes 7 and trigger "7" fires; 0.1 s later the check below resets
        // the count to 0, pays one coin and fires "0".
        PlayerPrefs.SetInt("Number_coinDrible", PlayerPrefs.GetInt("Number_coinDrible") + 1);
        if (PlayerPrefs.GetInt("Number_coinDrible") == 1)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("1");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 2)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("2");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 3)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("3");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 4)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("4");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 5)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("5");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 6)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("6");
        }
        else if (PlayerPrefs.GetInt("Number_coinDrible") == 7)
        {
            BarCounterDrible.GetComponent<Animator>().SetTrigger("7");
        }
        yield return new WaitForSeconds(0.1f);
        // Because the test is >=, a stored count above 7 gets no trigger above but is still reset
        // here and still pays the reward.
        if (PlayerPrefs.GetInt("Number_coinDrible") >= 7)
        {
            PlayerPrefs.SetInt("Number_coinDrible", 0);
            btn_Hand_in_EmtiazINgamePlay.etaye_coin_for_drible(1);
            generat_coin_emtiazDrible();
            BarCounterDrible.GetComponent<Animator>().SetTrigger("0");
        }
    }
    public void generat_coin_emtiazDrible()
    {
        GameObject gameobject = Instantiate(coinDaryafShodeDrible, point_coinDaryafShodeDrible.position, coinDaryafShodeDrible.transform.rotation);
        gameobject.transform.SetParent(parentGenerate_coin.transform);
        gameobject.transform.localScale = new Vector2(1f, 1f);
    }
}
