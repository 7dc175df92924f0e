// The start: does the engine's part for the menu scene, then sends each typed line to it as a key or a button.
using System;

MenuScene scene = new MenuScene();
scene.SendAll("Awake");
scene.SendAll("Start");
Console.WriteLine(scene.Status());
string line;
while (!UnityEngine.Application.quitRequested && (line = Console.ReadLine()) != null) {
	Console.WriteLine(scene.Run(line));
}
