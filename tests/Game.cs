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
		Engine.FramesPerSecond = 60;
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
		Assert.DoesNotContain("exception", output.ToString());
		return output.ToString();
	}

	/// <summary>Loads the menu, then plays the countdown into the race.</summary>
	public static void StartRace()
	{
		Start();
		Play("wait 1", "send ClickManager CallStartingCountDownWindow", "wait 5");
	}

	public static string Text(string label) { return Get<UILabel>(label).text; }

	public static string SpriteOf(string button) { return GameObject.Find(button).GetComponentInChildren<UISprite>().spriteName; }

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
