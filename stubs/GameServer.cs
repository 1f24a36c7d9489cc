// Stand-in for the game's web server (the PHP endpoints that group_mgr, HSController and the chest
// code call through WWW): answered in-process, no network; the domains in the URLs are never
// contacted. Every request is recorded. getCurrTime answers the current Unix time in seconds; write
// endpoints (add/update/inc/dec/del/empty/join/change/leave/create/... by name) answer success, an
// empty text; any other endpoint answers the text of <Folder>/<php name>.txt, or empty text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

public class ServerRequest
{
    public string url;
    public string path;
    public string endpoint;
    public Dictionary<string, string> fields = new Dictionary<string, string>();
    public override string ToString() => path + " " + string.Join(" ", fields.Select(f => f.Key + "=" + f.Value));
}

public static class GameServer
{
    public static readonly List<ServerRequest> Requests = new List<ServerRequest>();
    public static bool Offline;
    public static string Folder = Environment.GetEnvironmentVariable("GAME_SERVER_DIR") ?? DefaultFolder();

    static readonly Regex WriteEndpoint = new Regex(
        "^(add|update|inc|dec|del|empty|join|change|leave|userleave|create|shootuser|help_req|insert|post)",
        RegexOptions.IgnoreCase);

    static string DefaultFolder()
    {
        for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
            if (File.Exists(Path.Combine(dir.FullName, "Game.sln"))) return Path.Combine(dir.FullName, "stubs", "server");
        return "stubs/server/";
    }

    internal static (string text, string error) Answer(string url)
    {
        var request = new ServerRequest { url = url };
        string rest = url.Contains("://") ? url.Substring(url.IndexOf("://") + 3) : url;
        int q = rest.IndexOf('?');
        string query = q < 0 ? "" : rest.Substring(q + 1);
        if (q >= 0) rest = rest.Substring(0, q);
        int slash = rest.IndexOf('/');
        request.path = slash < 0 ? "/" : rest.Substring(slash);
        request.endpoint = Path.GetFileNameWithoutExtension(request.path);
        foreach (var pair in query.Split('&'))
        {
            if (pair.Length == 0) continue;
            int eq = pair.IndexOf('=');
            string key = eq < 0 ? pair : pair.Substring(0, eq);
            request.fields[key] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
        }
        Requests.Add(request);

        if (Offline) return ("", "Cannot connect to destination host");
        if (request.endpoint == "getCurrTime") return (DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), null);
        if (WriteEndpoint.IsMatch(request.endpoint)) return ("", null);
        string file = Path.Combine(Folder, request.endpoint + ".txt");
        return (File.Exists(file) ? File.ReadAllText(file).TrimEnd('\r', '\n') : "", null);
    }
}
