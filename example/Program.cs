// The host's part of the Unity player: loads build index 0, then reads typed commands, one a line,
// until input ends or the game calls Application.Quit. The player's log goes to standard error.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builders must be registered before the first Frame, which looks the pending build index up among
// them; LoadLevel itself only records the index, so this Frame builds the menu and runs the Start
// of its active scripts.
Scenes.Register();
Application.LoadLevel(0);
Engine.Frame();
string line;
// Quit is checked before each read, so a command that quits ends the loop without waiting for more
// input.
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    // Runs of spaces give no empty words, and a blank line becomes an empty array, which Run
    // ignores.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
        Run(words);
    }
    catch (InvalidOperationException e)
    {
        Console.WriteLine(e.Message);
    }
    catch (Exception e) when (e is IndexOutOfRangeException or FormatException)
    {
        // A missing word throws IndexOutOfRangeException, and a bad number or an unknown command
        // throws FormatException; both print the usage and the loop goes on.
        Console.WriteLine("usage: wait SECONDS | click SCRIPT METHOD [NUMBER] | hit A B | touch A B | move NAME X Y Z | show");
    }
}

// Invariant culture, so 1.5 parses the same under any locale.
static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

static GameObject Active(string name) =>
    GameObject.Find(name) ?? throw new InvalidOperationException("no active object " + name);

static void Run(string[] words)
{
    switch (words.FirstOrDefault())
    {
        case null:
            return;
        case "wait":
            Engine.Run(Number(words[1]));
            return;
        case "click":
            // As a UI button does: the public method of the active object holding the script.
            var type = typeof(anim).Assembly.GetTypes().FirstOrDefault(t => t.Name == words[1])
                ?? throw new InvalidOperationException("no script " + words[1]);
            // FindObjectOfType is generic, so it is closed over the type found at run time and
            // called by reflection; it gives null when no active object holds the script.
            var script = typeof(UnityEngine.Object).GetMethod("FindObjectOfType").MakeGenericMethod(type).Invoke(null, null);
            if (script == null)
                Console.WriteLine("no active object holds " + words[1]);
            else
                (type.GetMethod(words[2]) ?? throw new InvalidOperationException("no public method " + words[2]))
                    .Invoke(script, words.Length > 3 ? new object[] { int.Parse(words[3]) } : null);
            return;
        case "hit":
            GameObject hitter = Active(words[1]), hit = Active(words[2]);
            // Each side gets OnCollisionEnter naming the other, so both objects' scripts hear of
            // the same collision.
            hitter.SendMessage("OnCollisionEnter", new Collision(hit));
            hit.SendMessage("OnCollisionEnter", new Collision(hitter));
            return;
        case "touch":
            GameObject a = Active(words[1]), b = Active(words[2]);
            a.SendMessage("OnTriggerEnter", new Collider(b));
            b.SendMessage("OnTriggerEnter", new Collider(a));
            return;
        case "move":
            Active(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
            return;
        case "show":
            foreach (var g in Engine.objects.Where(g => g.activeInHierarchy))
            {
                var text = g.GetComponent<Text>();
                var image = g.GetComponent<Image>();
                // The conditions use Object's conversion to bool, which is false for a missing
                // component, so only the parts an object has are printed.
                Console.WriteLine(g.name + (text ? $" text \"{text.text}\"" : "") + (image ? $" fill {image.fillAmount:0.##}" : ""));
            }
            Console.WriteLine($"time scale {Time.timeScale}, level {Application.loadedLevel}");
            // Keys that were never set print 0.
            Console.WriteLine(string.Join(", ", new[] { "mode", "current_index", "score", "player_level", "green", "steering_option" }
                .Select(key => key + " " + PlayerPrefs.GetInt(key))));
            return;
        default:
            throw new FormatException();
    }
}
