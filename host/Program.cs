// The start: loads the "Game" scene on the engine stand-in, runs the player loop for the seconds of game time
// given as the argument, quits as the engine does and prints the HUD texts.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 60f;
		GameScene.Load();
		GameScene.Run(seconds);
		foreach (string line in GameScene.HudLines()) Console.WriteLine(line);
		Engine.Quit();
		return 0;
	}
}
