// Plays the engine's host part, and no more: starts the boot scene, builds the scenes the game asks for,
// applies the player's input lines from standard input to the next frames, and prints what the game
// prints and the engine stand-in records (each once, with its count), with a status line after each input line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    const float Frame = 1 / 30f;

    static Program()
    {
        Host.SceneLoaded += scene => Console.WriteLine(Scenes.Build(scene) ? "scene " + scene : "scene " + scene + " is up (nothing to build here)");
    }

    static void Main()
    {
        Application.LoadLevel("Loading");
        Host.Step(0);
        Report();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try { Apply(line); }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) { Console.WriteLine("unknown line: " + line); }
            Report();
        }
    }

    /// <summary>Applies one line of the player's input to the next frames; an unknown line throws.</summary>
    public static void Apply(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words[0])
        {
            case "wait": Frames((int)Math.Round(Number(words[1]) / Frame)); break;
            case "key": Hold(words[1]); break;
            case "click":
                Host.MousePosition = new Vector3(Number(words[1]), Number(words[2]));
                Hold("Mouse0");
                break;
            case "touch":
                Host.Touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = TouchPhase.Began });
                Frames(1);
                Host.Touches.Clear();
                break;
            case "axis":
                Host.Axes["Horizontal"] = Number(words[1]);
                Host.Axes["Vertical"] = Number(words[2]);
                break;
            case "hit":
                var thing = GameObject.Find(words[1]);
                if (thing == null || Scenes.Goat == null || !Scenes.Goat.activeInHierarchy)
                {
                    Console.WriteLine("the goat and " + words[1] + " are not both in play");
                    break;
                }
                Collider goatCollider = Scenes.Goat.GetComponent<Collider>(), thingCollider = thing.GetComponent<Collider>();
                thing.SendMessage("OnTriggerEnter", goatCollider);
                Scenes.Goat.SendMessage("OnTriggerEnter", thingCollider);
                Frames(1);
                break;
            case "load":
                // The switch ends this frame; the new scene's first frame runs too, so that its Start is done.
                Application.LoadLevel(words[1]);
                Frames(2);
                break;
            default: throw new ArgumentException();
        }
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    /// <summary>Pressed for a frame, then released for a frame.</summary>
    static void Hold(string key)
    {
        Host.Held.Add(key);
        Frames(1);
        Host.Held.Remove(key);
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Step(Frame);
    }

    static void Report()
    {
        foreach (var record in Host.Records.GroupBy(r => r))
            Console.WriteLine("  " + record.Key + (record.Count() > 1 ? " (x" + record.Count() + ")" : ""));
        Host.Records.Clear();
        string goat = Scenes.Goat != null ? Scenes.Goat.transform.position.ToString() : "-";
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0}] score {1} health {2} goat {3} time scale {4}",
            Application.loadedLevelName, CoinCollection.HowMuchScore, HealthScript.LookHp, goat, Time.timeScale));
    }
}
