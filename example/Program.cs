// The engine's part: loads the screens, runs the frames at 50 a second, passes on clicks and button presses,
// and prints, each led by the game time, the screens, the HUD texts, the GUI messages and what the scripts print.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

if (args.Length > 0)
    UnityEngine.Random.InitState(int.Parse(args[0]));
var shown = new HashSet<string>();
Load("Start");
string line;
while (!Engine.QuitCalled && (line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) && seconds >= 0)
    {
        for (int i = 0; i < Math.Round(seconds * 50) && !Engine.QuitCalled; i++)
            Frame();
    }
    else if (line == "click")
    {
        Engine.ReleaseMouseButton();
    }
    else if (Screens.Buttons.TryGetValue(line, out var press))
    {
        press();
        Frame();
    }
    else
    {
        Say("type a number of seconds to play, click to jump" + (Screens.Buttons.Count == 0 ? "" : ", or a button: " + string.Join(", ", Screens.Buttons.Keys)));
    }
}

void Frame()
{
    var scene = Engine.Frame(0.02f);
    foreach (var printed in Engine.Printed)
        Say(printed);
    var now = new HashSet<string>(Engine.Objects.Select(o => o.GetComponent<Text>()?.text).Where(t => t != null));
    now.UnionWith(Engine.Labels);
    foreach (var text in now.Where(t => !shown.Contains(t)))
        Say(text);
    shown = now;
    if (scene != null)
        Load(scene);
}

void Load(string scene)
{
    Screens.Load(scene);
    Say(Screens.Buttons.Count == 0 ? $"screen {scene}" : $"screen {scene}, buttons: {string.Join(", ", Screens.Buttons.Keys)}");
}

void Say(string text) => Console.WriteLine($"{Time.time,7:F2}  {text}");
