using System;
using UnityEngine;

// Plays the game in a terminal: one command a line on standard input, the screen printed after each.
PlayerPrefs.Open("playerprefs.json");
Scene.Load();
PlayerLoop.Frame();
Console.Write(Scene.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (!Scene.Command(line)) return;
    Console.Write(Scene.Screen());
}
PlayerLoop.Quit();
