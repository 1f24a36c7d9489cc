// The start: does Unity's part and no more. Registers the scene builders, loads scene 0, then reads the player's
// commands, one a line, from standard input or from the files named on the command line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Sets up a fresh engine, then hands each input line to Commands.Run and prints what it
    /// returns. With arguments, the named files are read in order as one stream of lines; without,
    /// standard input is read until it ends. Returns 0 however the commands went.
    /// </summary>
    public static int Main(string[] args)
    {
        Start();
        // SelectMany over File.ReadLines is lazy, so each file is opened only when the lines
        // before it have been used up.
        var lines = args.Length > 0 ? args.SelectMany(File.ReadLines) : ReadStdin();
        foreach (var line in lines)
        {
            // Stops at the first line whose trimmed text is exactly "quit", so later lines are
            // never run and later files are never opened.
            if (line.Trim() == "quit") break;
            Console.Write(Commands.Run(line));
        }
        return 0;
    }

    /// <summary>
    /// Console.ReadLine returns null at end of input, which ends the sequence.
    /// </summary>
    static IEnumerable<string> ReadStdin() { string l; while ((l = Console.ReadLine()) != null) yield return l; }

    /// <summary>A fresh engine with the scenes registered and scene 0 loaded.</summary>
    public static void Start()
    {
        Engine.Reset();
        // Seeding with the same value on every Start makes Unity's Random give the same sequence,
        // so a command script gives the same results each run.
        UnityEngine.Random.InitState(1);
        Scenes.Register();
        SceneManager.LoadNow(0);
    }
}

public static class Commands
{
    public const string Help = @"commands:
  load N|NAME               load a scene (built after the current frame)
  frames N | seconds S      run N frames or S seconds of game time (a frame is 0.02 s)
  click Class.method [args] call a public handler on the scene's instance, as its button would
  click Class.field.method  the same on a field's object (path as in show; an argument may be a path to an object)
  press Class.field         tap that Button: its onClick listeners run
  key NAME                  press a key for one frame (Escape, Space, Mouse0 ...)
  touch X Y | drag X1 Y1 X2 Y2 [FRAMES]   a tap, or a touch moved across the screen
  input Class.field TEXT    type into an InputField
  show Class.field[.member] show a value (a Text's text, a GameObject's active state, a number); .N indexes a
                            list, .Class takes a component of the object; Class#N is the scene's N-th
                            instance of the class (0 first), e.g. a list's row: groupClass#1.btn_ozvit
  prefs [PREFIX] | requests | events | log | scene
  quit";

    /// <summary>
    /// How many Debug.logs entries the "log" command has already printed. It lasts across Run
    /// calls, so each "log" prints only the entries added since the last one.
    /// </summary>
    static int logShown;

    /// <summary>
    /// Returns all output of one command as a string. A thrown exception becomes one "error:" line,
    /// so a bad command, or one missing an argument (e.g. "load" alone makes parts[1] throw), does
    /// not stop the lines after it.
    /// </summary>
    public static string Run(string line)
    {
        var w = new StringWriter();
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps: "
        // drag 1 2  3 4 " gives drag, 1, 2, 3, 4.
        var parts = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0 || parts[0].StartsWith("#")) return "";
        try
        {
            switch (parts[0])
            {
                case "help": w.WriteLine(Help); break;
                case "load":
                    // A whole number is taken as a build index, anything else as a scene name. The
                    // step after it lets the load happen before the active scene is printed.
                    if (int.TryParse(parts[1], out var n)) SceneManager.LoadScene(n); else SceneManager.LoadScene(parts[1]);
                    Engine.Step();
                    w.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex + " " + SceneManager.GetActiveScene().name);
                    break;
                case "frames": Engine.Step(int.Parse(parts[1])); break;
                case "seconds": Engine.RunSeconds(float.Parse(parts[1], CultureInfo.InvariantCulture)); break;
                case "click": w.WriteLine(Click(parts[1], parts.Skip(2).ToArray())); Engine.Step(); break;
                case "press": ((Button)Resolve(parts[1])).onClick.Invoke(); Engine.Step(); w.WriteLine("pressed " + parts[1]); break;
                // The key is held for exactly one frame: press, step, release, step.
                case "key": Input.Press(parts[1]); Engine.Step(); Input.Release(parts[1]); Engine.Step(); break;
                // A tap is a drag from a point to the same point over one frame: a Began frame,
                // then an Ended frame.
                case "touch": Drag(F(parts[1]), F(parts[2]), F(parts[1]), F(parts[2]), 1); break;
                case "drag": Drag(F(parts[1]), F(parts[2]), F(parts[3]), F(parts[4]), parts.Length > 5 ? int.Parse(parts[5]) : 10); break;
                case "input":
                    var field = (InputField)Resolve(parts[1]);
                    // The text is the words after the path joined with single spaces, so runs of
                    // spaces in the input become one. onEndEdit then fires as if editing had
                    // finished; no frame is stepped.
                    field.text = string.Join(" ", parts.Skip(2));
                    field.onEndEdit.Invoke(field.text);
                    break;
                case "show": w.WriteLine(parts[1] + " = " + Show(Resolve(parts[1]))); break;
                case "prefs":
                    foreach (var p in PlayerPrefs.All().Where(p => parts.Length < 2 || p.Key.StartsWith(parts[1]))) w.WriteLine(p.Key + " = " + p.Value);
                    break;
                case "requests": foreach (var r in GameServer.Requests) w.WriteLine(r); break;
                case "events": foreach (var e in GameAnalyticsSDK.GameAnalytics.Events) w.WriteLine(e); break;
                case "log":
                    foreach (var l in Debug.logs.Skip(logShown)) w.WriteLine(l);
                    logShown = Debug.logs.Count;
                    break;
                case "scene": w.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex + " " + SceneManager.GetActiveScene().name); break;
                default: w.WriteLine("unknown command: " + parts[0] + " (help lists them)"); break;
            }
        }
        catch (Exception e)
        {
            // Handlers reached by reflection throw wrapped in TargetInvocationException;
            // unwrapping reports the handler's own exception type and message.
            var inner = e is TargetInvocationException t ? t.InnerException : e;
            w.WriteLine("error: " + inner.GetType().Name + ": " + inner.Message);
        }
        return w.ToString();
    }

    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // The scene's instance of a class, active or not.
    public static MonoBehaviour Instance(string cls)
    {
        var hash = cls.IndexOf('#');
        int n = hash < 0 ? 0 : int.Parse(cls.Substring(hash + 1));
        if (hash >= 0) cls = cls.Substring(0, hash);
        // Matches either the short or the full type name. ElementAtOrDefault gives null when there
        // are too few matches, which the ?? turns into an error naming the scene's index.
        return Engine.InScene(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(m => m.GetType().Name == cls || m.GetType().FullName == cls).ElementAtOrDefault(n)
            ?? throw new ArgumentException("no " + cls + " #" + n + " in scene " + SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Splits the target at its last dot. If there is an earlier dot, the part before the last one
    /// is a path: "a.b.c" has first dot 1 and last dot 3, so Resolve("a.b") runs and method "c" is
    /// called. Otherwise the part is a class: in "a.c" both dots are the same, so Instance("a") is
    /// used. Picks the first method, public or not, with that name and argument count.
    /// </summary>
    static string Click(string target, string[] args)
    {
        var dot = target.LastIndexOf('.');
        var obj = target.IndexOf('.') < dot ? Resolve(target.Substring(0, dot)) : Instance(target.Substring(0, dot));
        var name = target.Substring(dot + 1);
        var m = obj.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length)
            ?? throw new ArgumentException("no " + name + " with " + args.Length + " arguments");
        // A non-Component parameter gets the argument string converted with invariant culture, so
        // "2.5" becomes 2.5f. A Component parameter gets the argument resolved as a path; if that
        // gives a GameObject, its component of the parameter's type is passed instead.
        var values = m.GetParameters().Select((p, i) => !typeof(Component).IsAssignableFrom(p.ParameterType)
            ? Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)
            : Resolve(args[i]) is GameObject g ? g.GetComponent(p.ParameterType) : Resolve(args[i])).ToArray();
        var r = m.Invoke(obj, values);
        // A handler that returns an IEnumerator is run as a coroutine on the clicked object, as a
        // button calling a coroutine method would run it.
        if (r is IEnumerator e) ((MonoBehaviour)obj).StartCoroutine(e);
        return "clicked " + target;
    }

    // Class.field.member...: fields and properties, public or not, from the scene's instance; a number indexes a list
    // or array, a class name takes that component of the object.
    public static object Resolve(string path)
    {
        // Walks the path one segment at a time from the scene's instance of the first segment
        // (which may carry #N). For "myGroup.tgl_public.isOn", the myGroup instance gives field
        // tgl_public, whose property isOn is the result.
        var names = path.Split('.');
        object cur = Instance(names[0]);
        foreach (var n in names.Skip(1))
        {
            // On a list or array, a number is an index and is tried before any member; an index
            // out of range throws.
            if (cur is IList list && int.TryParse(n, out var k)) { cur = list[k]; continue; }
            var t = cur.GetType();
            var f = t.GetField(n, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            var p = f == null ? t.GetProperty(n, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) : null;
            // A component is looked up only when there is no field or property of that name. It is
            // matched by exact short type name on the current GameObject, or on the GameObject of
            // the current component.
            var c = f == null && p == null ? (cur as GameObject ?? (cur as Component)?.gameObject)?.GetComponents<Component>().FirstOrDefault(x => x.GetType().Name == n) : null;
            if (f == null && p == null && c == null) throw new ArgumentException(t.Name + " has no " + n);
            // Field wins over property, and property over component; a null value ends the walk
            // early and returns null.
            cur = c ?? (f != null ? f.GetValue(cur) : p.GetValue(cur));
            if (cur == null) return null;
        }
        return cur;
    }

    /// <summary>
    /// Text and InputField show quoted text. A GameObject shows its own activeSelf flag, not
    /// whether its parents are active. Lists are shown element by element with the same rules, and
    /// everything else is converted with invariant culture, so numbers use a dot.
    /// </summary>
    public static string Show(object v) => v switch
    {
        null => "null",
        Text t => "\"" + t.text + "\"",
        InputField i => "\"" + i.text + "\"",
        GameObject g => g.activeSelf ? "active" : "inactive",
        Image im => "sprite " + (im.sprite == null ? "none" : im.sprite.name),
        IList a => "[" + string.Join(", ", a.Cast<object>().Select(Show)) + "]",
        _ => Convert.ToString(v, CultureInfo.InvariantCulture),
    };

    /// <summary>
    /// Steps frames + 1 frames along a straight line. For "drag 0 0 100 0 4", the touch moves
    /// through x 0, 25, 50, 75, 100 with phases Began, Moved, Moved, Moved, Ended. Mouse0 is
    /// pressed on the first frame and released on the last, and the mouse position follows the
    /// touch.
    /// </summary>
    static void Drag(float x1, float y1, float x2, float y2, int frames)
    {
        // Zero or negative counts become 1, which keeps the division defined and still gives a
        // Began frame and an Ended frame.
        frames = Math.Max(1, frames);
        for (int i = 0; i <= frames; i++)
        {
            var pos = new Vector2(x1 + (x2 - x1) * i / frames, y1 + (y2 - y1) * i / frames);
            var phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Moved;
            // The delta is measured from the touch left in the list by the previous frame. On the
            // first frame that is whatever an earlier command left there, or zero if the list is
            // empty.
            var prev = Input.touches.Count > 0 ? Input.touches[0].position : pos;
            // Clearing first keeps exactly one touch, finger 0, in the list.
            Input.touches.Clear();
            Input.touches.Add(new Touch { fingerId = 0, position = pos, deltaPosition = pos - prev, phase = phase });
            Input.mousePosition = pos;
            if (i == 0) Input.Press("Mouse0");
            if (i == frames) Input.Release("Mouse0");
            Engine.Step();
        }
    }
}
