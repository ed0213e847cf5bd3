// The start: plays the host's part, as Unity would with a scene of these scripts.
using System;
using System.Linq;
using UnityEngine;

// AppsServer.Start points HttpClient.DefaultProxy at a loopback listener, so every fetch the
// scripts make is served from this folder: the first argument, or stubs/apps.example without one.
AppsServer.Start(args.Length > 0 ? args[0] : "stubs/apps.example");
var player = new GameObject().AddComponent<player_move>();
var rotor = new GameObject().AddComponent<Rotate_Obj>();
var stepper = new GameObject().AddComponent<TimeController>();
// The loop below prints four rows of XmlTest.DataFromXml, one for each of these four icons.
var icons = new[] { new GameObject(), new GameObject(), new GameObject(), new GameObject() };
new GameObject().AddComponent<XmlTest>().Icons = icons;
new GameObject().AddComponent<GoogleCall>();
new GameObject().AddComponent<input_Controller>();

string line;
// Each input line is one frame, and the run ends when ReadLine returns null at the end of input.
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // A word that names a KeyCode, such as Return, reads as a key-down and any other word as a
    // button-up. Frame replaces the pressed set, so a word counts only in its own frame.
    Engine.Frame(0.1f, words);
    foreach (var word in words)
        foreach (var go in Engine.scene.ToList()) go.SendMessage(word);
    Console.WriteLine($"player {Show(player.transform.position)} rotor {Show(rotor.transform.eulerAngles)}"
        + $" stepper {Show(stepper.transform.position)} google {HillPlayService.funCallOneTime}");
    for (int i = 0; i < 4; i++)
    {
        // The widget added last is the one on top.
        var shown = icons[i].GetComponents<UITexture>().LastOrDefault()?.material.mainTexture.bytes.Length;
        Console.WriteLine($"  {XmlTest.DataFromXml[i, 0]} {XmlTest.DataFromXml[i, 1]} {XmlTest.DataFromXml[i, 2]} {shown} bytes");
    }
}

// Each value gets at most two decimals: 0.2 prints as 0.2 and 20 as 20.
static string Show(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";
