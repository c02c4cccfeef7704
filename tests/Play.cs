using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's menu scene. The game keeps coins and progress in statics for the whole
/// run, so tests compare with the values before their clicks.
/// </summary>
static class Play
{
	/// <summary>
	/// A first launch of the game: the loading screen, then the menu.
	/// </summary>
	public static void Launch()
	{
		Menu.bStarted = false;
		Ads.bFirst = true;
		MenuScene.Load();
	}

	/// <summary>
	/// A later load of the menu scene, which opens on the map store; the first launch has
	/// used up the loading screen's interstitial.
	/// </summary>
	public static void Reload()
	{
		Menu.bStarted = true;
		Ads.bFirst = false;
		MenuScene.Load();
	}

	/// <summary>
	/// Clicks each button in turn, letting the animations end, and returns what was printed.
	/// </summary>
	public static string Click(params string[] buttons)
	{
		return Output(() =>
		{
			foreach (string button in buttons)
			{
				Assert.True(MenuScene.Click(button), button + " is not on the screen");
				MenuScene.Settle();
			}
		});
	}

	public static string Key(KeyCode key)
	{
		return Output(() =>
		{
			Engine.PressKey(key);
			MenuScene.Settle();
		});
	}

	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
