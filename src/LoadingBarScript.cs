using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingBarScript : MonoBehaviour
{
    /// <summary>
    /// Set when the loading bar takes the player into the game; OptionGen runs the once-per-login
    /// server calls on the next main page and clears it.
    /// </summary>
    public static bool login_shode;

    public IEnumerator LoadNewScene(string sceneName)
    {
        login_shode = true;
        yield return new WaitForSeconds(0.2f);
        SceneManager.LoadScene(sceneName);
    }
}
