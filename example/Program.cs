using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. It registers the game's scenes, loads "Init" as Unity loads
/// the first scene, then runs one typed command a line until `quit`, the end of input or the app
/// quitting.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene("Init");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Commands.Execute(line);
	}
}
