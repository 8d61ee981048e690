using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as example/ does and plays typed commands, returning what was printed.
/// </summary>
static class Game
{
	public static void Start()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Engine.QuitRequested = false;
		Scenes.Register();
		Engine.LoadScene("Init");
	}

	public static string Play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { foreach (string command in commands) Commands.Execute(command); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
