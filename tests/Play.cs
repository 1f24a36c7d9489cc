using System.IO;
using UnityEngine;

// Starts the game through the start (host/) on a fresh PlayerPrefs file, and runs its commands.
static class Play
{
    public static void Fresh(string prefs = null, bool offline = false)
    {
        PlayerPrefs.FilePath = prefs ?? Path.GetTempFileName();
        if (prefs == null) File.Delete(PlayerPrefs.FilePath);
        GameServer.Requests.Clear();
        GameServer.Offline = offline;
        Program.Start();
    }

    public static string Run(params string[] lines)
    {
        var o = "";
        foreach (var l in lines) o += Commands.Run(l);
        return o;
    }

    public static object Get(string path) => Commands.Resolve(path);
    public static string Show(string path) => Commands.Show(Commands.Resolve(path));
    public static int Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;

    // A first start with team 1 picked, then a second start: the player is in the menu with a profile.
    public static void InMenu()
    {
        Fresh();
        Run("frames 20", "click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 1", "frames 20");
        Fresh(PlayerPrefs.FilePath);
        Run("frames 30");
    }
}
