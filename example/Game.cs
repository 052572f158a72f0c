/*
 * Drives the levels from typed commands: Main starts a level and passes each line of standard
 * input to Run until input ends or Ended is set. Run splits the line into words and lets Do turn
 * them into input, trigger messages, clicks or drags, each followed by a frame. It then compares a
 * snapshot of each object's shown state and text with the previous one and prints what changed.
 * When a frame has loaded another scene, Loaded prints the scene name and retakes the snapshot
 * instead of diffing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads the levels, runs the frames and turns each typed command into
/// the player's keys, mouse, clicks, drags and trigger contacts, then prints what changed.
/// </summary>
public class Game
{
    readonly TextWriter output;
    /// <summary>
    /// Open trigger contacts: each receiver here was sent OnTriggerEnter2D with its partner's
    /// collider, and taking a pair out is where its exit message is sent.
    /// </summary>
    readonly List<(GameObject receiver, GameObject partner)> contacts = new List<(GameObject, GameObject)>();
    Dictionary<GameObject, (bool shown, string text)> before;
    string scene;

    public bool Ended { get; private set; }

    public Game(TextWriter output)
    {
        this.output = output;
        // Reset must come before Register, because Reset clears the registered scenes.
        StandIn.Reset();
        Levels.Register();
    }

    public static void Main(string[] args)
    {
        var game = new Game(Console.Out);
        game.Start(args.Length > 0 ? args[0] : "1.level");
        string line;
        while (!game.Ended && (line = Console.ReadLine()) != null)
            game.Run(line);
    }

    public void Start(string level)
    {
        StandIn.LoadScene(level);
        Loaded();
    }

    void Loaded()
    {
        scene = SceneManager.GetActiveScene().name;
        contacts.Clear();
        output.WriteLine("scene " + scene);
        // A scene with no builder ends the game. Otherwise one frame runs so the Start methods
        // have run before the snapshot, and what they change is not reported.
        Ended = !StandIn.HasScene(scene);
        if (!Ended)
            Frame();
        before = State();
    }

    public GameObject Find(string name) => StandIn.Objects.FirstOrDefault(o => o.name == name);

    bool Changed => SceneManager.GetActiveScene().name != scene;

    /// <summary>Runs a frame, unless the scene has changed: false once it has.</summary>
    bool Frame()
    {
        // Once a load has happened, no further frame runs, so wait stops early and Run reloads
        // before it diffs.
        if (!Changed)
            StandIn.RunFrame();
        return !Changed;
    }

    public void Run(string line)
    {
        // A quoted run becomes one word without its quotes, otherwise each run of non-space
        // characters is a word: enter "zapornik stoji" gives enter and zapornik stoji.
        var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
        if (words.Length == 0)
            return;
        try
        {
            Do(words, line);
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException)
        {
            // Only input errors are caught and printed; a frame still runs, as it would at the end
            // of a successful command.
            output.WriteLine(e.Message);
            Frame();
        }
        if (Changed)
        {
            Loaded();
            return;
        }
        var now = State();
        // An object missing from the old snapshot counts as hidden with its current text, so a new
        // object is reported only when shown and never for its text.
        foreach (var (obj, (shown, text)) in now)
        {
            (bool shown, string text) old = before.TryGetValue(obj, out var was) ? was : (false, text);
            var parent = obj.transform.parent?.gameObject;
            // When a parent's shown state flipped, only the parent is reported, not each child
            // whose state followed it.
            bool parentChanged = parent != null && now.TryGetValue(parent, out var p) && before.TryGetValue(parent, out var q) && p.shown != q.shown;
            if (shown != old.shown && !parentChanged)
                output.WriteLine(obj.name + (shown ? " shown" : " hidden"));
            if (text != old.text)
                output.WriteLine(obj.name + ": " + text);
        }
        foreach (var gone in before.Keys.Where(o => !now.ContainsKey(o) && before[o].shown))
            output.WriteLine(gone.name + " hidden");
        before = now;
    }

    static Dictionary<GameObject, (bool shown, string text)> State() => StandIn.Objects.ToDictionary(o => o, o => (Shown(o), o.GetComponent<TextMeshProUGUI>()?.text ?? o.GetComponent<InputField>()?.text));

    /// <summary>
    /// Shown means active, not scaled to zero on both x and y, and with every ancestor shown by the
    /// same test; a scale of (0, 0, 1) counts as hidden.
    /// </summary>
    static bool Shown(GameObject o) => o.activeSelf && (o.transform.localScale.x != 0 || o.transform.localScale.y != 0)
        && (o.transform.parent == null || Shown(o.transform.parent.gameObject));

    GameObject Get(string name) => Find(name) ?? throw new ArgumentException("no object " + name);

    /// <summary>
    /// Commands that act on an object need it active in the hierarchy; show uses Get, so it also
    /// reports hidden objects.
    /// </summary>
    GameObject Live(string name)
    {
        var obj = Get(name);
        return obj.activeInHierarchy ? obj : throw new ArgumentException(name + " is hidden");
    }

    static Collider2D Collider(GameObject obj) => obj.GetComponent<Collider2D>() ?? throw new ArgumentException(obj.name + " has no collider");

    static float Number(string word) => float.Parse(word, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>Ends the contacts that match, with OnTriggerExit2D on their receivers.</summary>
    void EndContacts(Func<(GameObject receiver, GameObject partner), bool> which)
    {
        foreach (var c in contacts.Where(which).ToList())
        {
            contacts.Remove(c);
            if (c.receiver && c.partner)
                c.receiver.SendMessage("OnTriggerExit2D", Collider(c.partner));
        }
    }

    void Touch(GameObject receiver, GameObject partner)
    {
        contacts.Add((receiver, partner));
        receiver.SendMessage("OnTriggerEnter2D", Collider(partner));
    }

    void Do(string[] words, string line)
    {
        string Word(int i) => i < words.Length ? words[i] : throw new ArgumentException("too few words: " + line);
        switch (words[0])
        {
            case "enter":
            case "leave":
                var receiver = Live(Word(1));
                var partner = Live(words.Length > 2 ? words[2] : "player");
                if (words[0] == "enter")
                {
                    // Entering first ends every contact the partner already has, so it is in one
                    // trigger at a time.
                    EndContacts(c => c.partner == partner);
                    Touch(receiver, partner);
                    break;
                }
                contacts.Remove((receiver, partner));
                receiver.SendMessage("OnTriggerExit2D", Collider(partner));
                break;
            case "space":
                // The key reads as down only during the next frame, the one Do runs at its end.
                StandIn.PressKey("space");
                break;
            case "axes":
                StandIn.SetAxes(Number(Word(1)), Number(Word(2)));
                break;
            case "mouse":
                StandIn.SetMouse(new Vector3(Number(Word(1)), Number(Word(2)), 0));
                break;
            case "type":
                var field = Get(Word(1)).GetComponent<InputField>() ?? throw new ArgumentException(words[1] + " is no text field");
                // The text is the raw line after the command, the field name and one whitespace
                // character, so quotes and further spaces stay: for type sifre followed by two
                // spaces and ab, the field gets a space and ab.
                field.text = line.Substring(Regex.Match(line, "^\\s*type\\s+\\S+\\s?").Length);
                break;
            case "click":
                if (!Live(Word(1)).SendMessage(Word(2)))
                    throw new ArgumentException(words[1] + " has no " + words[2]);
                break;
            case "drag":
                // Four or more words drag to the point (x, y); three drag onto a target object,
                // which the dragged object then touches.
                Drag(Live(Word(1)), words.Length > 3 ? null : Live(Word(2)), words.Length > 3 ? new Vector2(Number(words[2]), Number(words[3])) : default);
                break;
            case "wait":
                // Seconds become frames at 60 a second, and the loop runs one fewer because Do
                // runs the last one: wait 0.5 gives 29 here plus 1 in Do, 30 in all.
                for (int frames = (int)Math.Round(Number(Word(1)) * 60); frames > 1 && Frame(); frames--) { }
                break;
            case "show":
                Show(Get(Word(1)));
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
        Frame();
    }

    void Drag(GameObject obj, GameObject target, Vector2 point)
    {
        var data = new PointerEventData { position = target ? (Vector2)target.transform.position : point };
        foreach (var t in obj.GetComponents<EventTrigger>())
            t.OnPointerDown(data);
        foreach (var h in obj.GetComponents<IBeginDragHandler>())
            h.OnBeginDrag(data);
        EndContacts(c => c.receiver == obj);
        // The mouse moves before OnDrag, so handlers that read Input.mousePosition see the drop
        // point.
        StandIn.SetMouse(data.position);
        foreach (var h in obj.GetComponents<IDragHandler>())
            h.OnDrag(data);
        // The contact and a frame come before pointer up and end drag, so scripts see the trigger
        // enter first.
        if (target)
            Touch(obj, target);
        Frame();
        foreach (var t in obj.GetComponents<EventTrigger>())
            t.OnPointerUp(data);
        foreach (var h in obj.GetComponents<IEndDragHandler>())
            h.OnEndDrag(data);
    }

    void Show(GameObject obj)
    {
        var t = obj.transform;
        output.WriteLine($"{obj.name}: {(obj.activeSelf ? "active" : "inactive")}, position {t.position}, scale {t.localScale}, rotation {Angle(t.rotation):0.##}");
        foreach (var c in obj.GetComponents<Component>().Where(c => !(c is Transform)))
            output.WriteLine($"  {c.GetType().Name}: " + string.Join(", ", c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => f.Name + " " + Text(f.GetValue(c)))));
    }

    /// <summary>The z angle of a rotation about z, in degrees from 0 to 360.</summary>
    public static float Angle(Quaternion q) => (2 * Mathf.Atan2(q.z, q.w) * Mathf.Rad2Deg + 360) % 360;

    /// <summary>
    /// Unity objects print by name, or null once destroyed; strings are matched before IEnumerable
    /// so they are quoted rather than split into characters, and other collections print item by
    /// item in brackets.
    /// </summary>
    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.name : "null",
        string s => "\"" + s + "\"",
        IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Text)) + "]",
        _ => value.ToString(),
    };
}
