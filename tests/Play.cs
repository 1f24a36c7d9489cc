using System.Linq;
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

    // Frame by frame until done, at most the given number of frames.
    public static void Until(System.Func<bool> done, int frames)
    {
        for (int i = 0; i < frames && !done(); i++) Run("frames 1");
        Xunit.Assert.True(done());
    }

    // The run of the scene's play set whose countdown is over, if there is one.
    public static moveX_mainPlayer Running => Engine.InScene(typeof(moveX_mainPlayer)).Cast<moveX_mainPlayer>().FirstOrDefault(m => !m.vaghfe_avale_bazi);

    // A first start with team 1 picked, then a second start: the player is in the menu with a profile.
    public static void InMenu()
    {
        Fresh();
        Run("frames 20", "click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 1", "frames 20");
        Fresh(PlayerPrefs.FilePath);
        Run("frames 30");
    }

    // The same, with what an earlier session saved (keys with int or string values) set before the second start.
    public static void InMenu(params (string key, object value)[] saved)
    {
        Fresh();
        Run("frames 20", "click btn_Handeler.saveTeam_and_defaultValueoptions_on_server 1", "frames 20");
        foreach (var (k, v) in saved) if (v is int n) PlayerPrefs.SetInt(k, n); else PlayerPrefs.SetString(k, (string)v);
        Fresh(PlayerPrefs.FilePath);
        Run("frames 30");
    }
}

static class ServerFolder
{
    // A copy of the game server's reply folder with some replies set: endpoint, text, endpoint, text ...
    public static string With(params string[] endpointAndText)
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        foreach (var f in Directory.GetFiles(GameServer.Folder)) File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
        for (int i = 0; i < endpointAndText.Length; i += 2) File.WriteAllText(Path.Combine(dir, endpointAndText[i] + ".txt"), endpointAndText[i + 1]);
        return dir;
    }
}
