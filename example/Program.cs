/*
 * Builds the scene, runs a zero-second frame so that Awake and Start have run, and prints each
 * active object. Each input line then does one of two things. It can advance one frame by the
 * given seconds, as "wait 1.5". Otherwise it names an object, a method and arguments, which Call
 * finds by reflection and invokes before a zero-second frame. The state is printed after every
 * non-blank line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does Unity's part: loads the scene, runs its frames, and passes each typed line to the scripts,
// as a button or the Java plugin's UnitySendMessage would.
Scene.Build();
MonoBehaviour.RunFrame(0);
Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    // The line splits into at most three parts, so the last keeps its spaces: "Sub SubSPDuong 2 4"
    // gives "Sub", "SubSPDuong" and "2 4".
    var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        // A "wait" whose number does not parse falls through to Call and is looked up as an object
        // name.
        if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], CultureInfo.InvariantCulture, out var seconds))
        {
            MonoBehaviour.RunFrame(seconds);
        }
        else
        {
            Call(words);
            MonoBehaviour.RunFrame(0);
        }
    }
    catch (TargetInvocationException e)
    {
        Console.WriteLine("error: " + e.InnerException.Message);
    }
    Print();
}

static void Call(string[] words)
{
    var target = GameObject.All.Find(o => o.name == words[0]);
    if (target == null || words.Length < 2)
    {
        Console.WriteLine("no object " + words[0] + ", or no method given");
        return;
    }
    string rest = words.Length > 2 ? words[2] : string.Empty;
    var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The GameObject itself is searched first, then its components in the order they were added;
    // the first method that fits is called and the search ends.
    foreach (object on in target.GetComponents<Component>().Prepend<object>(target))
    {
        foreach (var m in on.GetType().GetMethods().Where(m => m.Name == words[1]))
        {
            var ps = m.GetParameters();
            // A single string parameter takes the whole rest, spaces included; any other method
            // needs exactly one word per parameter.
            bool whole = ps.Length == 1 && ps[0].ParameterType == typeof(string);
            if (!whole && ps.Length != args.Length)
            {
                continue;
            }
            object[] values;
            try
            {
                values = whole ? new object[] { rest } : ps.Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
            }
            catch (Exception)
            {
                // A word that does not convert, or a Vector3 with fewer than three numbers, skips
                // to the next candidate.
                continue;
            }
            var result = m.Invoke(on, values);
            if (m.ReturnType != typeof(void))
            {
                Console.WriteLine("= " + result);
            }
            return;
        }
    }
    Console.WriteLine("no method " + words[1] + " on " + words[0] + " takes: " + rest);
}

static object Convert(string s, Type type)
{
    if (type == typeof(Vector3))
    {
        var v = s.Split(',').Select(f => float.Parse(f, CultureInfo.InvariantCulture)).ToArray();
        return new Vector3(v[0], v[1], v[2]);
    }
    return System.Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
}

static void Print()
{
    foreach (var o in GameObject.All.Where(o => o.activeInHierarchy))
    {
        // Components of other types map to null and are left out of the printed line.
        var shows = o.GetComponents<Component>().Select(c => c switch
        {
            SpriteRenderer r => "sprite: " + r.sprite?.name,
            TextMesh t => "text: " + t.text,
            UILabel l => "label: " + l.text,
            Animator a => "isRun: " + a.GetBool("isRun"),
            _ => null
        });
        Console.WriteLine(o.name + " " + o.transform.position + " " + string.Join(", ", shows.Where(s => s != null)));
    }
}
