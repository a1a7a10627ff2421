// The start: plays the Unity player's part. It builds a scene from the command line, joins the scripts as a
// scene's Inspector would, runs frames and turns typed commands into the input Unity would deliver.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every lookup goes through Player.Objects, so Build must run before Do, and a later Build
/// replaces the scene.
/// </summary>
public static class Host
{
    /// <summary>The fixed step of a frame, in seconds.</summary>
    const float Step = 0.02f;

    /// <summary>
    /// Counts the objects made since the last Build. Each stands 10 units further along x, so
    /// TrigrButton sits at 10 and the next object at 20, and the one-unit hit boxes never overlap.
    /// </summary>
    static int place;

    /// <summary>example LEVEL SCRIPT... [SCRIPT.FIELD=VALUE...], then one command a line on standard input.</summary>
    public static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: example LEVEL SCRIPT... [SCRIPT.FIELD=VALUE...], then commands on standard input");
            return;
        }
        // Application.Quit raises quitting, which ends the loop once the current command returns.
        bool quit = false;
        Application.quitting += () => quit = true;
        Build(args);
        // Each command runs through Player.Safely, so one that throws, such as a non-numeric
        // number, prints the exception and the next line is read.
        string line;
        while (!quit && (line = Console.ReadLine()) != null) Player.Safely(() => Do(line));
    }

    /// <summary>Loads LEVEL, makes the main camera, TrigrButton and one object per script, joins every
    /// public field left empty, sets the given fields and runs the first frame.</summary>
    public static void Build(params string[] args)
    {
        // LoadLevel clears the old objects, so Build can run again in one process and start from
        // an empty scene.
        Application.LoadLevel(args[0]);
        place = 0;
        // Made without Make, so place is left untouched. With the camera at z -10, an object at
        // (20, 0, 0) maps to screen (20, 0, 10).
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        Make("TrigrButton").AddComponent<BoxCollider2D>();
        var scripts = new List<MonoBehaviour>();
        foreach (var name in args.Skip(1).Where(a => !a.Contains('=')))
        {
            // The name must be the full type name in ForTrigger's assembly.
            var type = typeof(ForTrigger).Assembly.GetType(name);
            if (type != null && type.IsSubclassOf(typeof(MonoBehaviour))) scripts.Add(AddScript(type));
            else Console.WriteLine($"no script {name}");
        }
        // Indexed, because scripts added for fields join the end of the list and get their own
        // empty fields filled in turn.
        for (int i = 0; i < scripts.Count; i++)
        {
            // Only null fields are filled, so initialized references stay and value types are
            // skipped.
            foreach (var field in scripts[i].GetType().GetFields().Where(f => f.GetValue(scripts[i]) == null))
            {
                var type = field.FieldType;
                object value = null;
                if (type.IsSubclassOf(typeof(MonoBehaviour)))
                {
                    // An existing script of that type is reused, so two scripts that name each
                    // other share one instance.
                    value = Script(type.Name, false);
                    if (value == null) scripts.Add((MonoBehaviour)(value = AddScript(type)));
                }
                else if (type == typeof(GameObject)) value = Make(field.Name);
                else if (type == typeof(GameObject[])) value = Enumerable.Range(0, 4).Select(n => Make(field.Name + n)).ToArray();
                else if (type == typeof(Animator)) value = Make(field.Name).GetComponent<Animator>();
                else if (type == typeof(Animation)) value = Make(field.Name).AddComponent<Animation>();
                else if (type == typeof(Transform)) value = Make(field.Name).transform;
                else if (type == typeof(AudioClip)) value = new AudioClip { name = field.Name };
                field.SetValue(scripts[i], value);
            }
        }
        // Settings come after the joining so they win. bombDrag.maxposition=-30 splits on '=' and
        // '.' into bombDrag, maxposition and -30, and the name tag sets the object's tag instead
        // of a field.
        foreach (var setting in args.Skip(1).Where(a => a.Contains('=')))
        {
            var parts = setting.Split('=', '.');
            var script = Script(parts[0]);
            if (script == null) continue;
            if (parts[1] == "tag") script.gameObject.tag = parts[2];
            else
            {
                var field = script.GetType().GetField(parts[1]);
                field.SetValue(script, Convert.ChangeType(parts[2], field.FieldType, CultureInfo.InvariantCulture));
            }
        }
        // Start runs on every script in this frame, after all fields are set.
        Player.Frame(Step);
    }

    /// <summary>Every object made carries an AudioSource and an Animator and stands at its own place along x.</summary>
    static GameObject Make(string name)
    {
        var made = new GameObject(name);
        made.AddComponent<AudioSource>();
        made.AddComponent<Animator>();
        made.transform.position = new Vector3(10 * ++place, 0, 0);
        return made;
    }

    /// <summary>
    /// The BoxCollider lets Physics.Raycast, and so OnMouseDown and OnMouseDrag, reach the script's
    /// object.
    /// </summary>
    static MonoBehaviour AddScript(Type type)
    {
        var made = Make(type.Name);
        made.AddComponent<BoxCollider>();
        return (MonoBehaviour)made.AddComponent(type);
    }

    static MonoBehaviour Script(string name, bool say = true)
    {
        // Looks only at each object's first script, hidden objects included.
        var script = Player.Objects.Select(o => o.GetComponent<MonoBehaviour>()).FirstOrDefault(s => s?.GetType().Name == name);
        if (script == null && say) Console.WriteLine($"no script {name} in the scene");
        return script;
    }

    public static GameObject Find(string name)
    {
        var found = Player.Objects.FirstOrDefault(o => o.name == name);
        if (found == null) Console.WriteLine($"no object {name} in the scene");
        return found;
    }

    /// <summary>Runs one command: press, click, hold, drag, touch, key, wait, destroy or show.</summary>
    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string name = words.Length > 1 ? words[1] : "";
        // The optional third word gives the arguments for press, the seconds for hold and the
        // distance for drag. It is 0 when absent.
        float number = words.Length > 2 ? float.Parse(words[2], CultureInfo.InvariantCulture) : 0;
        GameObject target;
        switch (words[0])
        {
            case "press":
                var parts = name.Split('.');
                var script = Script(parts[0]);
                var method = script?.GetType().GetMethod(parts.Last());
                if (method == null)
                {
                    if (script != null) Console.WriteLine($"no method {name}");
                    return;
                }
                // The one number fills every parameter: press S.M 3 calls M(3) or M(3, 3).
                var arguments = method.GetParameters().Select(p => Convert.ChangeType(number, p.ParameterType)).ToArray();
                Player.Safely(() => method.Invoke(script, arguments));
                Frames(Step);
                break;
            case "click":
            case "hold":
                if (!Point(name)) return;
                // NextFrame sees the button go from up to held, so the first frame sends
                // OnMouseDown. The release frame clears the dragged object.
                Input.buttonHeld = true;
                Frames(words[0] == "click" ? Step : number);
                Input.buttonHeld = false;
                Frames(Step);
                break;
            case "drag":
                if (!Point(name)) return;
                Input.buttonHeld = true;
                Frames(Step);
                // Each frame raises the pointer by a quarter of the number: drag X 20 puts it 5,
                // 10, 15 and 20 above the start.
                for (int i = 0; i < 4; i++)
                {
                    Input.mousePosition += new Vector3(0, number / 4, 0);
                    Frames(Step);
                }
                Input.buttonHeld = false;
                Frames(Step);
                break;
            case "touch":
                if (!Point(name)) return;
                // The button stays up, so only Input.touches carries this, and only for one frame.
                Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = Input.mousePosition } };
                Frames(Step);
                Input.touches = new Touch[0];
                break;
            case "key":
                if (!Enum.TryParse(name, out KeyCode key))
                {
                    Console.WriteLine($"no key {name}");
                    return;
                }
                Input.keyDown = key;
                Frames(Step);
                Input.keyDown = null;
                break;
            case "wait":
                // Here the seconds come from the second word.
                Frames(float.Parse(name, CultureInfo.InvariantCulture));
                break;
            case "destroy":
                if ((target = Find(name)) == null) return;
                UnityEngine.Object.Destroy(target);
                // Gone at the end of the first frame; the second lets the scripts see it gone.
                Frames(2 * Step);
                break;
            case "show":
                if ((target = Find(name)) != null)
                    Console.WriteLine($"{name} {(target.activeSelf ? "shown" : "hidden")} at {target.transform.position}");
                break;
            default:
                Console.WriteLine($"no command {words[0]}");
                break;
        }
    }

    /// <summary>Puts the pointer over NAME's screen point.</summary>
    static bool Point(string name)
    {
        var target = Find(name);
        // The ray then starts at the screen x and y with z at the camera's, so an object at z 0
        // lies ahead of it and Player.Hit finds it.
        if (target != null) Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
        return target != null;
    }

    static void Frames(float seconds)
    {
        // Runs at least one frame: 1 second runs 50 frames, and 0.01 runs one.
        for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / Step)); i++) Player.Frame(Step);
    }
}
