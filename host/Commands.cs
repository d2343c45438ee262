// The host's commands: it plays Unity's part, making the behaviours' objects, running frames and
// delivering input as NGUI and the physics engine would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Run splits each line into words and dispatches on the first; any exception a command throws is
/// caught there and printed, so one bad line never ends the session.
/// </summary>
public class Commands
{
    /// <summary>The built-in parts every object the host makes carries, one blank of each.</summary>
    static readonly Type[] BuiltIn =
    {
        typeof(Animator), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(TextMesh),
        typeof(Camera), typeof(UILabel), typeof(UISprite), typeof(UIPanel), typeof(UIButton), typeof(UIScrollBar),
        typeof(UIInput), typeof(TweenPosition), typeof(TweenAlpha), typeof(TweenScale),
    };
    /// <summary>
    /// The game's assembly: it separates the game's behaviours and fields from the stub parts and
    /// resolves the type names that add and get take.
    /// </summary>
    static readonly Assembly Scripts = typeof(Game).Assembly;
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    /// <summary>
    /// A new Commands starts from an empty Scene; PlayerPrefs and static fields keep their values.
    /// </summary>
    public Commands() => Scene.Clear();

    /// <summary>Runs one command line; false once it was `quit`.</summary>
    public bool Run(string line)
    {
        line = line.Trim();
        if (line == "" || line.StartsWith("#")) return true;
        // Runs of spaces count as one separator; type rereads the raw line so that its text keeps
        // its spaces.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // A command short of words throws from words[n], and the last catch prints it as a bad
            // command.
            switch (words[0])
            {
                case "add": Add(words); break;
                case "frames":
                    // "frames 3 1" runs three one-second frames; without a second number each
                    // frame is 0.02 s, and a count of zero or less runs none.
                    float deltaTime = words.Length > 2 ? float.Parse(words[2], Invariant) : 0.02f;
                    for (int i = int.Parse(words[1]); i > 0; i--) Scene.Frame(deltaTime);
                    break;
                case "click": Deliver(words[1], new[] { "OnMouseDown", "OnClick" }, null); break;
                // Send picks the method by argument type, so press and release reach OnPress(bool)
                // with true and false.
                case "press": Deliver(words[1], new[] { "OnPress" }, true); break;
                case "release": Deliver(words[1], new[] { "OnPress" }, false); break;
                case "touch": Trigger(words, "OnTriggerEnter2D"); break;
                case "stay": Trigger(words, "OnTriggerStay2D"); break;
                case "leave": Trigger(words, "OnTriggerExit2D"); break;
                // Split with a limit of 3 keeps everything after the target as one text, spaces
                // included; a missing text gives "".
                case "type": Target(words[1]).GetComponent<UIInput>().value = line.Split(' ', 3).ElementAtOrDefault(2) ?? ""; break;
                case "show": Show(words[1]); break;
                case "get": Console.WriteLine(words[1] + " = " + Static(words[1])); break;
                case "screen":
                    Screen.width = int.Parse(words[1]);
                    Screen.height = int.Parse(words[2]);
                    break;
                // Only here is PlayerPrefs written to its file; returning false stops the host's
                // read loop.
                case "quit":
                    PlayerPrefs.Save();
                    return false;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (UnknownTarget e)
        {
            Console.WriteLine("unknown target: " + e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine("bad command: " + line + " (" + e.Message + ")");
        }
        return true;
    }

    /// <summary>A new object named after the behaviour; empty public reference fields get blank
    /// placeholders named after the field, arrays as many as `field=n` gives.</summary>
    static void Add(string[] words)
    {
        var type = Scripts.GetType(words[1]);
        if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) throw new UnknownTarget(words[1]);
        // The remaining words are field=value pairs; a word without '=' or a repeated name throws
        // here, before any object is made.
        var values = words.Skip(2).Select(w => w.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        // Named after the behaviour's type, the object is what Find reaches; a second add of one
        // type gives a second object of that name, and Find returns the first.
        var behaviour = Blank(words[1]).AddComponent(type);
        foreach (var field in PublicFields(type))
        {
            values.TryGetValue(field.Name, out var value);
            var kind = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (!typeof(UnityEngine.Object).IsAssignableFrom(kind))
            {
                if (value != null) field.SetValue(behaviour, Convert.ChangeType(value, field.FieldType, Invariant));
            }
            else if (!field.FieldType.IsArray)
            {
                // A single reference keeps what the behaviour's initialiser set; only a null gets
                // a placeholder named after the field.
                if (field.GetValue(behaviour) == null) field.SetValue(behaviour, Placeholder(field.Name, kind));
            }
            else
            {
                // Npc_all=25 makes 25 placeholders named Npc_all[0] to Npc_all[24]; with no count
                // the array is empty, and any earlier array is replaced.
                var array = Array.CreateInstance(kind, value == null ? 0 : int.Parse(value));
                for (int i = 0; i < array.Length; i++) array.SetValue(Placeholder($"{field.Name}[{i}]", kind), i);
                field.SetValue(behaviour, array);
            }
        }
    }

    /// <summary>The public instance fields that the game's scripts declare.</summary>
    static IEnumerable<FieldInfo> PublicFields(Type type) =>
        type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType.Assembly == Scripts);

    static GameObject Blank(string name)
    {
        var gameObject = new GameObject(name);
        foreach (var type in BuiltIn) gameObject.AddComponent(type);
        return gameObject;
    }

    static object Placeholder(string name, Type kind)
    {
        var gameObject = Blank(name);
        // A GameObject field gets the object; any other kind gets the first part that fits, so
        // Collider2D gets the BoxCollider2D, UIWidget gets the UILabel, and a game behaviour type
        // gets null.
        return kind == typeof(GameObject) ? gameObject : (object)gameObject.Components.FirstOrDefault(kind.IsInstanceOfType);
    }

    /// <summary>An object by name, or `name.field` / `name.field[i]` of one of its behaviours.</summary>
    public static GameObject Target(string target)
    {
        // Only the first dot splits: "UI_button_auto.skill_button[0]" gives the object name and
        // "skill_button[0]".
        var parts = target.Split('.', 2);
        var gameObject = GameObject.Find(parts[0]) ?? throw new UnknownTarget(target);
        if (parts.Length == 1) return gameObject;
        var fieldName = parts[1].Split('[')[0];
        foreach (var behaviour in Behaviours(gameObject))
        {
            var value = behaviour.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.Instance)?.GetValue(behaviour);
            if (value is Array array && parts[1].EndsWith("]"))
            {
                // An index past the array's end gives null, so the search moves on to the next
                // behaviour and can end in UnknownTarget.
                int index = int.Parse(parts[1].Split('[', ']')[1]);
                value = index < array.Length ? array.GetValue(index) : null;
            }
            if (value is GameObject found) return found;
            if (value is Component component) return component.gameObject;
        }
        throw new UnknownTarget(target);
    }

    /// <summary>The game's own behaviours on an object, not the stand-ins' parts.</summary>
    static IEnumerable<MonoBehaviour> Behaviours(GameObject gameObject) =>
        gameObject.Components.OfType<MonoBehaviour>().Where(b => b.GetType().Assembly == Scripts).ToList();

    /// <summary>Sends the messages to the target's behaviours, unless its button is disabled:
    /// NGUI sends no events to a disabled button.</summary>
    static void Deliver(string target, string[] messages, object argument)
    {
        var gameObject = Target(target);
        // Every host-made object carries a UIButton, so only its isEnabled flag decides.
        var button = gameObject.GetComponent<UIButton>();
        if (button != null && !button.isEnabled)
        {
            Console.WriteLine(target + ": button disabled, no event");
            return;
        }
        // Each behaviour gets all the messages before the next one gets any: A.OnMouseDown,
        // A.OnClick, then B.OnMouseDown.
        foreach (var behaviour in Behaviours(gameObject))
            foreach (var message in messages)
                if (argument == null) Scene.Send(behaviour, message);
                else Scene.Send(behaviour, message, argument);
    }

    /// <summary>A trigger message with a collider on an object of the given tag.</summary>
    static void Trigger(string[] words, string message)
    {
        var gameObject = Target(words[1]);
        // Host-made objects start with a BoxCollider2D, so this fails only after the collider was
        // passed to Destroy and a frame ended.
        if (gameObject.GetComponent<Collider2D>() == null)
        {
            Console.WriteLine(words[1] + ": no collider, no trigger");
            return;
        }
        var other = new GameObject(words[2]) { tag = words[2] };
        // Taken out of the Scene at once, the other object runs no frames and Find never returns
        // it; only the collider passed along refers to it.
        Scene.objects.Remove(other);
        var collider = other.AddComponent<BoxCollider2D>();
        // The lookup by argument type also matches handlers declared with a Collider2D parameter.
        foreach (var behaviour in Behaviours(gameObject)) Scene.Send(behaviour, message, collider);
    }

    static void Show(string target)
    {
        var gameObject = Target(target);
        Console.WriteLine(target + ": " + Describe(gameObject));
        foreach (var behaviour in Behaviours(gameObject))
            foreach (var field in PublicFields(behaviour.GetType()))
            {
                var value = field.GetValue(behaviour);
                // A single value becomes a one-element array so that both cases share the loop;
                // entries that are neither an object nor a component print nothing.
                var items = value as Array ?? new[] { value };
                for (int i = 0; i < items.Length; i++)
                {
                    var pointed = items.GetValue(i) as GameObject ?? (items.GetValue(i) as Component)?.gameObject;
                    if (pointed != null)
                        Console.WriteLine($"  {field.Name}{(value is Array ? $"[{i}]" : "")}: {Describe(pointed)}");
                }
            }
    }

    /// <summary>
    /// Each stub part gives only the state that differs from a blank one; Transform always gives
    /// its position.
    /// </summary>
    static string Describe(GameObject gameObject) => string.Join(" ",
        gameObject.Components.Where(c => c.GetType().Assembly != Scripts).Select(c => c.Describe()).Where(d => d != ""));

    /// <summary>A static field's or property's value.</summary>
    static object Static(string name)
    {
        var parts = name.Split('.', 2);
        // "Screen.width" finds UnityEngine.Screen through the last, prefixed lookup; a name
        // without a dot throws on parts[1].
        var type = Scripts.GetType(parts[0]) ?? typeof(Scene).Assembly.GetType(parts[0]) ?? typeof(Scene).Assembly.GetType("UnityEngine." + parts[0]);
        var member = type?.GetMember(parts[1], MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).FirstOrDefault();
        return member is FieldInfo field ? field.GetValue(null) : (member as PropertyInfo)?.GetValue(null) ?? throw new UnknownTarget(name);
    }

    class UnknownTarget : Exception
    {
        public UnknownTarget(string target) : base(target) { }
    }
}
