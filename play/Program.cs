// The start: opens scene 0 and runs the engine stand-in's frames on commands typed one a line.
using System;

Scenes.Register();
Scenes.Open(0);
string line;
while (!UnityEngine.Engine.Quitting && (line = Console.ReadLine()) != null)
{
    Scenes.Command(line);
}
