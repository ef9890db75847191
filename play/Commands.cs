// The start's input and output: a typed command calls what a button would, and the screen lists
// what the active objects show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text and reads it back as text. Run either types into an input field or
/// moves a slider held in a component's public field, or calls a public method with arguments
/// converted from the words. Both reach the component through Find, by type name and index. Screen
/// walks the active scene with Block, and the counts, shared over the whole walk, give each script
/// component the same #n that Find uses, since both number the active components of an exact type
/// in tree order.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Type names are looked up only in this assembly, and Block makes this assembly's components
    /// into headers.
    /// </summary>
    static readonly Assembly scripts = typeof(AT2.Manager).Assembly;

    /// <summary>
    /// "Type[#n] Method args..." calls a public method of the n-th active component of that type
    /// (of all of them when none is active, as a button may call a hidden one);
    /// "Type[#n].field = value" types into that input field or moves that slider.
    /// </summary>
    public static void Run(string line)
    {
        // For "Form#1.name = Bob" the groups are Form, 1, name and Bob; without "#n" group 2 is
        // empty, which Find reads as index 0.
        Match field = Regex.Match(line, @"^\s*(\w+)(?:#(\d+))?\.(\w+)\s*=\s*(.*)$");
        if (field.Success)
        {
            Component target = Find(field.Groups[1].Value, field.Groups[2].Value);
            object control = target.GetType().GetField(field.Groups[3].Value).GetValue(target);
            string value = field.Groups[4].Value.Trim();
            if (control is TMP_InputField input)
            {
                input.text = value;
            }
            else
            {
                Slider slider = (Slider)control;
                // The value is parsed in the invariant culture, so "0.5" works under any locale,
                // and then clamped: 250 on a slider from 1 to 100 gives 100.
                slider.value = Math.Clamp(float.Parse(value, CultureInfo.InvariantCulture), slider.minValue, slider.maxValue);
            }
            return;
        }
        // Quoted text stays one word, without its quotes: Sheet Rename "New Name" 3 gives Sheet,
        // Rename, New Name and 3.
        List<string> words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToList();
        Match call = Regex.Match(words[0], @"^(\w+)(?:#(\d+))?$");
        Component component = Find(call.Groups[1].Value, call.Groups[2].Value);
        string[] args = words.Skip(2).ToArray();
        // Takes the first public method of that name, inherited or static ones included, whose
        // parameters past the given arguments are all optional: one argument fits M(int a, bool b
        // = true) but not M(). GetMethods has no set order, so when two overloads fit, either may
        // be taken.
        MethodInfo method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length >= args.Length && m.GetParameters().Skip(args.Length).All(p => p.IsOptional))
            ?? throw new ArgumentException(call.Groups[1].Value + " has no public method " + words[1] + " taking " + args.Length + " arguments");
        ParameterInfo[] parameters = method.GetParameters();
        // Words become parameter values through Convert.ChangeType in the invariant culture, and
        // parameters with no word take their default values.
        object[] values = parameters.Select((p, i) => i < args.Length ? Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture) : p.DefaultValue).ToArray();
        try
        {
            method.Invoke(component, values);
        }
        catch (TargetInvocationException e)
        {
            // Rethrows what the method itself threw, with its stack trace kept, instead of
            // reflection's wrapper exception.
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    static Component Find(string typeName, string index)
    {
        // Types are matched by simple name; when two Component types share a name, the first one
        // listed wins.
        Type type = scripts.GetTypes().FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t))
            ?? throw new ArgumentException("No component type " + typeName);
        List<Component> all = Components().Where(c => c.GetType() == type).ToList();
        List<Component> active = all.Where(c => c.gameObject.activeInHierarchy).ToList();
        List<Component> found = active.Count > 0 ? active : all;
        // No index means 0; with three components found, "#3" throws.
        int n = index == "" ? 0 : int.Parse(index);
        return n < found.Count ? found[n] : throw new ArgumentException("There are " + found.Count + " " + typeName + " components");
    }

    /// <summary>Every component in the scene, in tree order.</summary>
    static IEnumerable<Component> Components()
    {
        // Roots come in scene order, each followed by its descendants depth first as Tree yields
        // them, which is the same order Block walks.
        return SceneManager.GetActiveScene().GetRootGameObjects().SelectMany(Tree).SelectMany(o => o.GetComponents<Component>());
    }

    static IEnumerable<GameObject> Tree(GameObject obj)
    {
        yield return obj;
        foreach (Transform child in obj.transform)
        {
            foreach (GameObject inner in Tree(child.gameObject))
            {
                yield return inner;
            }
        }
    }

    /// <summary>
    /// The active objects' texts, input fields, slider values, resized images and what is not
    /// interactable or is highlighted, under their script components ("== Type#n (object)");
    /// "shown:" names the active empty objects and buttons below (panels, markers), prefabs aside
    /// (not their copies).
    /// </summary>
    public static string Screen()
    {
        Dictionary<Type, int> counts = new Dictionary<Type, int>();
        StringBuilder screen = new StringBuilder();
        foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
        {
            screen.Append(Block(root, "", "", counts));
        }
        return screen.ToString();
    }

    /// <summary>A prefab itself, held in a field of its parent's component, rather than a copy of it.</summary>
    static bool IsTemplate(GameObject obj)
    {
        // Only called on children, so the parent exists; true when some component of the parent
        // holds this very object in a public field named after it.
        return obj.transform.parent.gameObject.GetComponents<Component>().Any(c => c.GetType().GetField(obj.name)?.GetValue(c) as GameObject == obj);
    }

    static string Block(GameObject obj, string indent, string path, Dictionary<Type, int> counts)
    {
        // Block starts at the roots and recurses only from active objects, so skipping here leaves
        // just the objects active in the hierarchy.
        if (!obj.activeSelf)
        {
            return "";
        }
        List<string> headers = new List<string>();
        List<string> lines = new List<string>();
        foreach (Component component in obj.GetComponents<Component>())
        {
            if (component.GetType().Assembly == scripts)
            {
                // TryGetValue gives 0 for a new type, so the first is #0; the count rises even
                // when this header is later dropped, which keeps #n in step with Find.
                counts.TryGetValue(component.GetType(), out int n);
                counts[component.GetType()] = n + 1;
                headers.Add(component.GetType().Name + "#" + n);
            }
            else if (component is TextMeshProUGUI text && text.text != "")
            {
                lines.Add(path + obj.name + ": " + text.text);
            }
            else if (component is TMP_InputField input)
            {
                lines.Add(path + obj.name + " [input]: " + input.text);
            }
            else if (component is Slider slider)
            {
                lines.Add(path + obj.name + " [slider]: " + slider.value.ToString(CultureInfo.InvariantCulture));
            }
            else if (component is Image image && image.transform.localScale.x != 1f)
            {
                lines.Add(path + obj.name + " [size]: " + image.transform.localScale.x.ToString("0.##", CultureInfo.InvariantCulture));
            }
            if (component is Selectable selectable && !selectable.interactable)
            {
                lines.Add(path + obj.name + " (not interactable)");
            }
            if (component is QuateNix.SelectedHighlight highlight && highlight.highlighted)
            {
                lines.Add(path + obj.name + " (highlighted)");
            }
        }
        // Under a header, children indent three spaces more and their path restarts; otherwise the
        // path grows by this object's name.
        string inner = headers.Count > 0 ? indent + "   " : indent;
        string childPath = headers.Count > 0 ? "" : path + obj.name + "/";
        List<string> shown = new List<string>();
        StringBuilder below = new StringBuilder();
        foreach (Transform child in obj.transform)
        {
            string block = Block(child.gameObject, inner, childPath, counts);
            // A child is listed in "shown" when it printed nothing, is active, has no children and
            // holds only a Transform and Buttons, unless it is a prefab kept in its parent's
            // field; IsTemplate runs only for names ending in Prefab.
            if (block == "" && child.gameObject.activeSelf && child.childCount == 0 && !(child.name.EndsWith("Prefab") && IsTemplate(child.gameObject)) && child.gameObject.GetComponents<Component>().All(c => c is Transform || c is Button))
            {
                shown.Add(childPath + child.name);
            }
            below.Append(block);
        }
        StringBuilder result = new StringBuilder();
        lines.ForEach(l => result.Append(indent).AppendLine(l));
        if (shown.Count > 0)
        {
            result.Append(inner).AppendLine("shown: " + string.Join(", ", shown));
        }
        result.Append(below);
        if (headers.Count > 0 && result.Length > 0)
        {
            return indent + "== " + string.Join(", ", headers) + " (" + obj.name + ")" + Environment.NewLine + result;
        }
        // An object with no header passes its lines up bare, so they join the nearest header's
        // block.
        return headers.Count > 0 ? "" : result.ToString();
    }
}
