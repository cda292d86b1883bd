// The start: does Unity's part and no more. It registers the views and scenes, loads Main, runs
// the frame loop and reads typed commands from standard input in place of a touch screen.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the game from text: Run builds and loads Main, then runs each command and lets frames
/// pass so its effects settle. Find and PathOf turn slash paths into live objects and back, so a
/// path printed by show can be given to click, drag or type.
/// </summary>
public static class Program
{
    /// <summary>
    /// Run takes any TextReader, so a script file or a string can drive the game the same way as
    /// the console.
    /// </summary>
    public static void Main()
    {
        Run(Console.In);
    }

    /// <summary>
    /// Starts the game and runs the commands until quit, the end of input or Application.Quit.
    /// </summary>
    public static void Run(TextReader input)
    {
        // Scene builders must be registered before LoadScene can resolve "Main"; RegisterAll also
        // reads the item definitions that the tiles are named after.
        Scenes.RegisterAll();
        SceneManager.LoadScene("Main");
        // Lets a second of frames pass before the first command is read, so the loaded scene has
        // started.
        PlayerLoop.Run(1f);
        string line;
        // The quit flag is checked before each read, so Application.Quit ends the loop without
        // waiting for more input; a null line means the input has ended.
        while (!Application.quitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            // Lines that are blank or start with # are skipped and not echoed, so command scripts
            // can carry their own comments.
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            // Splits only at the first space, so the argument keeps its inner spaces: "type
            // UI/Name hello world" gives the verb "type" and the argument "UI/Name hello world".
            string[] parts = line.Split(new[] { ' ' }, 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "click":
                    GameObject go = Find(arg);
                    if (go == null) { Console.WriteLine("not found: " + arg); break; }
                    EventSystem.Click(go);
                    // A tenth of a second lets click handlers and short transitions run before the
                    // next command.
                    PlayerLoop.Run(0.1f);
                    break;
                case "drag":
                    string[] d = arg.Split(' ');
                    GameObject target = Find(d[0]);
                    if (target == null) { Console.WriteLine("not found: " + d[0]); break; }
                    // DX and DY are the drag's offset; half a second of frames follows so the
                    // drag's results can settle.
                    EventSystem.Drag(target, new Vector2(float.Parse(d[1]), float.Parse(d[2])), 5);
                    PlayerLoop.Run(0.5f);
                    break;
                case "type":
                    string[] t = arg.Split(new[] { ' ' }, 2);
                    GameObject field = Find(t[0]);
                    if (field == null) { Console.WriteLine("not found: " + t[0]); break; }
                    // A PATH with no text after it sets the field to an empty string.
                    field.GetComponent<TMPro.TMP_InputField>().text = t.Length > 1 ? t[1] : "";
                    break;
                case "screen":
                    string[] size = arg.Split(' ');
                    // false is the fullscreen flag; the half second after it lets layouts respond
                    // to the new size.
                    Screen.SetResolution(int.Parse(size[0]), int.Parse(size[1]), false);
                    PlayerLoop.Run(0.5f);
                    break;
                case "scroll":
                    string[] wheel = arg.Split(' ');
                    // Both wheel axes hold their values for one Step and are then zeroed, so
                    // "scroll 0 1" gives one frame of ScrollWheel 1 and is not read as a held
                    // wheel.
                    Input.SetAxis("Mouse ScrollWheel X", float.Parse(wheel[0]));
                    Input.SetAxis("Mouse ScrollWheel", float.Parse(wheel[1]));
                    PlayerLoop.Step();
                    Input.SetAxis("Mouse ScrollWheel X", 0);
                    Input.SetAxis("Mouse ScrollWheel", 0);
                    PlayerLoop.Run(0.1f);
                    break;
                case "key":
                    // Names match KeyCode without regard to case, so "escape" and "Escape" both
                    // work.
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                    PlayerLoop.Run(0.1f);
                    break;
                case "wait":
                    // The invariant culture makes "0.5" parse the same way on every locale.
                    PlayerLoop.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "scene":
                    SceneManager.LoadScene(arg);
                    PlayerLoop.Run(0.1f);
                    break;
                case "show":
                    Show();
                    break;
                case "quit":
                    return;
                default:
                    Console.WriteLine("commands: click PATH, drag PATH DX DY, type PATH TEXT, screen W H, scroll DX DY, key NAME, scene NAME, wait SECONDS, show, quit");
                    break;
            }
        }
    }

    /// <summary>
    /// An active object by path from a root; "name#n" picks the n-th sibling of that name.
    /// </summary>
    static GameObject Find(string path)
    {
        // Walks one level per path segment, starting from the active scene's roots. Only objects
        // active in the hierarchy count, both for the name match and for the #n index, so
        // "UI/Hud/Row#1" takes the second active Row under Hud. Returns null at the first segment
        // that has no match.
        Transform[] level = Children(null);
        Transform found = null;
        foreach (string part in path.Split('/'))
        {
            string[] p = part.Split('#');
            int index = p.Length > 1 ? int.Parse(p[1]) : 0;
            found = level.Where(t => t.gameObject.activeInHierarchy && t.name == p[0]).Skip(index).FirstOrDefault();
            if (found == null) return null;
            level = Children(found);
        }
        return found.gameObject;
    }

    /// <summary>
    /// The children of t, or the scene's roots for null.
    /// </summary>
    static Transform[] Children(Transform t)
    {
        // Children come in index order 0..childCount-1; this order defines the #n numbering that
        // both Find and PathOf use.
        return t != null ? Enumerable.Range(0, t.childCount).Select(t.GetChild).ToArray()
            : SceneManager.GetActiveScene().GetRootGameObjects().Select(g => g.transform).ToArray();
    }

    /// <summary>
    /// The inverse of Find: climbs to the root and adds each name with its #index among active
    /// siblings of the same name, leaving the suffix out for index 0. For example, the second
    /// active Row under Life gives ".../Life/Row#1"; the leading slash is cut off at the end.
    /// </summary>
    static string PathOf(Transform t)
    {
        string path = "";
        for (; t != null; t = t.parent)
        {
            int index = Children(t.parent).Where(s => s.gameObject.activeInHierarchy && s.name == t.name).ToList().IndexOf(t);
            path = "/" + t.name + (index > 0 ? "#" + index : "") + path;
        }
        return path.Substring(1);
    }

    /// <summary>
    /// Prints the current view, the bank and income, and every text the player can see.
    /// </summary>
    static void Show()
    {
        // The bank line is skipped when the scene has no Calculator.
        Calculator calc = UnityEngine.Object.FindObjectOfType<Calculator>();
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + "   view: " + GameController.currentViewID);
        if (calc) Console.WriteLine("bank: " + Money(calc.bank) + "   income/sec: " + Money(calc.IncomePerSecond()));
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            foreach (Component component in root.GetComponentsInChildren<Component>())
            {
                // Only TextMeshPro and legacy UI texts give a value; other components give null,
                // which becomes empty and is not printed.
                string value = component is TMPro.TMP_Text ? ((TMPro.TMP_Text)component).text : component is UnityEngine.UI.Text ? ((UnityEngine.UI.Text)component).text : null;
                // Strips rich-text tags and shows line breaks as " / ", so "<b>Bank</b>\n12"
                // prints as "Bank / 12" on a single line.
                value = Regex.Replace(value ?? "", "<[^>]*>", "").Replace("\n", " / ").Trim();
                if (value.Length > 0) Console.WriteLine("  " + PathOf(component.transform) + ": " + value);
            }
        }
    }

    /// <summary>
    /// Prints the four parts a, b, c and d in order, each through MakeReadableNumber with its
    /// second argument true.
    /// </summary>
    static string Money(Cry c)
    {
        return string.Format("evolution {0} | ideas {1} | gems {2} | metabits {3}",
            Calculator.MakeReadableNumber(c.a, true), Calculator.MakeReadableNumber(c.b, true),
            Calculator.MakeReadableNumber(c.c, true), Calculator.MakeReadableNumber(c.d, true));
    }
}
