/*
 * Example host: does the engine's part for the scripts on the stand-in engine of stubs/UnityEngine.
 * It reads one command a line from standard input, builds the scene's objects as a scene would and
 * sends them the messages Unity sends, frame by frame. The README lists the commands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
    const float FrameTime = 1f / 60;

    // The stand-in components every object holds beside its script.
    static readonly Type[] Parts = { typeof(Collider2D), typeof(Renderer), typeof(AudioSource), typeof(Animation), typeof(Rigidbody2D), typeof(GUIText) };

    // Objects that have had Awake, Main and Start.
    static readonly HashSet<GameObject> started = new HashSet<GameObject>();

    static void Main()
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (words.Length > 0)
                {
                    Run(words);
                }
            }
            catch (IndexOutOfRangeException)
            {
                Console.WriteLine("a value is missing: " + line);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    static void Run(string[] w)
    {
        switch (w[0])
        {
            case "add":
                var at = w.Length > 2 ? new Vector3(Number(w[2]), Number(w[3]), 0) : new Vector3();
                Add(typeof(Score).Assembly.GetType(w[1]) ?? throw new ArgumentException("no script named " + w[1])).transform.position = at;
                break;
            case "set":
                var script = ScriptOf(Named(w[1]));
                var field = script.GetType().GetField(w[2]) ?? throw new ArgumentException(w[1] + " has no field " + w[2]);
                field.SetValue(script, Convert.ChangeType(w[3], field.FieldType, CultureInfo.InvariantCulture));
                break;
            case "disable":
                Named(w[1]).collider2D.enabled = false;
                break;
            case "show":
                Show(Named(w[1]));
                break;
            case "click" when w.Length > 2:
                Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
                Frame(true, KeyCode.None, null);
                break;
            case "click":
                Press(Named(w[1]), new Vector3(), FrameTime);
                break;
            case "drag":
                Press(Named(w[1]), new Vector3(Number(w[2]), Number(w[3]), 0), Number(w[4]));
                break;
            case "hit":
                Hit(Named(w[1]), w[2]);
                break;
            case "key" when w[1] == "escape":
                Frame(false, KeyCode.Escape, null);
                break;
            case "wait":
                for (var n = Frames(Number(w[1])); n > 0; n--)
                {
                    Frame(false, KeyCode.None, null);
                }
                break;
            default:
                throw new ArgumentException("unknown command: " + string.Join(" ", w));
        }
    }

    // A new object named after the script, holding it and the stand-in components, with its empty
    // references filled as a scene would fill them.
    static Component Add(Type type)
    {
        var go = new GameObject(type.Name);
        foreach (var part in Parts)
        {
            go.AddComponent(part);
        }
        var script = go.AddComponent(type);
        foreach (var field in type.GetFields())
        {
            if (field.GetValue(script) == null)
            {
                field.SetValue(script, Fill(field));
            }
        }
        return script;
    }

    static object Fill(FieldInfo field)
    {
        var type = field.FieldType;
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            return GameObject.live.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null) ?? Add(type);
        }
        if (type == typeof(GameObject))
        {
            return new GameObject(field.Name);
        }
        if (typeof(Component).IsAssignableFrom(type) || !typeof(Object).IsAssignableFrom(type))
        {
            return null;
        }
        // A clip, texture, style or skin: a blank placeholder.
        var placeholder = (Object)Activator.CreateInstance(type);
        placeholder.name = field.Name;
        return placeholder;
    }

    static GameObject Named(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);
    }

    static MonoBehaviour ScriptOf(GameObject go)
    {
        return (MonoBehaviour)go.GetComponent(typeof(MonoBehaviour)) ?? throw new ArgumentException(go.name + " holds no script");
    }

    static void Show(GameObject go)
    {
        var script = ScriptOf(go);
        var fields = script.GetType().GetFields().Select(f => f.Name + "=" + f.GetValue(script));
        Console.WriteLine(go.name + " at " + go.transform.position + " " + string.Join(" ", fields));
    }

    // The left button goes down over the object, the pointer moves by delta over the seconds'
    // frames, and the button comes up.
    static void Press(GameObject go, Vector3 delta, float seconds)
    {
        // New objects get Awake first, as at the start of the frame, since Awake can switch the
        // collider on (an unlocked level button); the frame then finds none left to start.
        StartNew();
        if (!go.collider2D.enabled)
        {
            Console.WriteLine(go.name + " does not respond");
            return;
        }
        var start = Camera.main.WorldToScreenPoint(go.transform.position);
        var over = delta.magnitude == 0 ? "OnMouseOver" : null;
        Input.mousePosition = start;
        Frame(true, KeyCode.None, () => Send(new[] { go }, null, "OnMouseOver", "OnMouseDown"));
        var n = Math.Max(1, Frames(seconds));
        for (var i = 1; i <= n && GameObject.live.Contains(go); i++)
        {
            Input.mousePosition = start + delta * ((float)i / n);
            Frame(false, KeyCode.None, i < n ? null : () => Send(new[] { go }, null, over, "OnMouseUp"));
        }
    }

    // The object collides with the scene's object of that tag, made when there is none.
    static void Hit(GameObject go, string tag)
    {
        var other = GameObject.live.Find(o => o.tag == tag) ?? new GameObject(tag) { tag = tag };
        var collision = new Collision2D { gameObject = other, contacts = new[] { new ContactPoint2D { point = go.transform.position } } };
        Frame(false, KeyCode.None, () => Send(new[] { go }, collision, "OnCollisionEnter2D"));
    }

    static void Frame(bool down, KeyCode key, Func<bool> mouse)
    {
        Input.mouseDown = down;
        Input.keyDown = key;
        if (StartNew() && (mouse == null || mouse()) && Send(GameObject.live.ToList(), null, "Update"))
        {
            GUI.drawn.Clear();
            if (Send(GameObject.live.ToList(), null, "OnGUI"))
            {
                Time.time += FrameTime * Time.timeScale;
            }
        }
    }

    // Awake and Main, then Start, for the objects added since the last frame.
    static bool StartNew()
    {
        var fresh = GameObject.live.Where(o => !started.Contains(o)).ToList();
        started.UnionWith(fresh);
        return Send(fresh, null, "Awake", "Main") && Send(fresh, null, "Start");
    }

    // Sends the messages to each object still live; false once a script has loaded a scene, which
    // ends the frame and removes every object.
    static bool Send(IEnumerable<GameObject> objects, object value, params string[] messages)
    {
        foreach (var go in objects)
        {
            foreach (var message in messages)
            {
                if (message != null && GameObject.live.Contains(go))
                {
                    go.SendMessage(message, value);
                }
                if (Application.isLoadingLevel)
                {
                    Application.isLoadingLevel = false;
                    GameObject.live.Clear();
                    started.Clear();
                    return false;
                }
            }
        }
        return true;
    }

    static int Frames(float seconds)
    {
        return (int)Math.Round(seconds / FrameTime);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
