// The start: builds the scenes, loads "Menu" and plays a player's commands from standard input,
// one a line: click METHOD [N], wait SECONDS, shoot, reach, bite, show.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Sahneler.Kur();
        Engine.Load("Menu");
        string satir;
        // Reads until standard input ends, when ReadLine gives null; each line is one command.
        while ((satir = Console.ReadLine()) != null)
        {
            Komut(satir);
        }
    }

    public static void Komut(string satir)
    {
        // Runs of spaces give no empty words, so "wait  1" still has two; a blank line gives no
        // words and is skipped.
        string[] s = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (s.Length == 0) return;
        try
        {
            switch (s[0])
            {
                case "click": Tikla(s); break;
                case "wait":
                    // The invariant culture makes "0.5" parse the same on any locale; Engine.Run
                    // turns the seconds into rounded 0.02-second frames, so "wait 1" runs 50
                    // frames.
                    if (s.Length > 1 && float.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float sure)) Engine.Run(sure);
                    else Console.WriteLine("wait needs a number of seconds");
                    break;
                // The player's shot kills the oldest live zombie.
                case "shoot": Zombi().GetComponent<CharacterDamage>().hitPoints = 0; break;
                // Sends the trigger message with Player2's collider to the oldest live zombie, as
                // if it had touched that player.
                case "reach": Engine.Send(Zombi(), "OnTriggerEnter", GameObject.FindWithTag("Player2").GetComponent<Collider>()); break;
                // The attack animation's event.
                case "bite": Engine.Send(Zombi(), "candusur"); break;
                case "show": Goster(); break;
                default: Console.WriteLine("unknown command: " + s[0] + " (click, wait, shoot, reach, bite, show)"); break;
            }
        }
        catch (Exception e)
        {
            // GetBaseException unwraps the TargetInvocationException that reflection's Invoke puts
            // around a script's own error, so the script's message is printed; Main then goes on
            // with the next line.
            Console.WriteLine("error: " + e.GetBaseException().Message);
        }
    }

    /// <summary>A button press: the public method of the loaded scene's script that has it.</summary>
    static void Tikla(string[] s)
    {
        if (s.Length < 2)
        {
            Console.WriteLine("click needs a method name");
            return;
        }
        // Scripts are searched in scene order, and the first that declares a public instance
        // method of that name gets the press; DeclaredOnly keeps inherited members such as Invoke
        // from matching. After that one match the search stops, whether the method ran or not.
        foreach (MonoBehaviour b in Engine.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()))
        {
            MethodInfo m = b.GetType().GetMethod(s[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            ParameterInfo[] p = m.GetParameters();
            // A method with no parameters runs as is; one with an int parameter takes the third
            // word, so "click levelButonlari 3" passes 3.
            if (p.Length == 0) m.Invoke(b, null);
            else if (p.Length == 1 && p[0].ParameterType == typeof(int) && s.Length > 2 && int.TryParse(s[2], out int n)) m.Invoke(b, new object[] { n });
            else Console.WriteLine(p.Length == 1 && p[0].ParameterType == typeof(int) ? s[1] + " needs a whole number: click " + s[1] + " N" : s[1] + " is not a button");
            return;
        }
        Console.WriteLine("no script in " + Application.loadedLevelName + " has a method " + s[1]);
    }

    /// <summary>
    /// Scene objects keep their creation order, so the first match is the oldest; objects without
    /// CharacterDamage give null, and null &gt; 0 is false, so they are passed over. The exception
    /// reaches Komut's catch and is printed.
    /// </summary>
    static GameObject Zombi() =>
        Engine.Objects.FirstOrDefault(g => g.GetComponent<CharacterDamage>()?.hitPoints > 0) ?? throw new InvalidOperationException("no live zombie");

    static void Goster()
    {
        Console.WriteLine("scene: " + Application.loadedLevelName);
        Console.WriteLine("shown: " + string.Join(", ", Sahneler.paneller.Where(p => p.activeInHierarchy).Select(p => p.name)));
        var yazilar = Engine.Objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<Text>().Select(t => t.text).Concat(g.GetComponents<TextMesh>().Select(t => t.text)));
        Console.WriteLine("texts: " + string.Join(" | ", yazilar.Where(t => t != "")));
        // Keys come out in ordinal order, and the invariant culture prints a float such as 0.4
        // with a dot.
        Console.WriteLine("saved: " + string.Join(" ", Engine.Prefs.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
    }
}
