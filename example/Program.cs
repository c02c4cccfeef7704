using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the menu scene and reads one command a line: a button name, "key Escape", "key A",
/// "slider sensitivity 0.6", "slider smooth 0.6" or "wait N". After each the screen is printed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		MenuScene.Build();
		Engine.Frame();
		Console.Write(MenuScene.ScreenText());
		MenuScene.Open();
		Console.Write(MenuScene.ScreenText());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line.Trim());
			try
			{
				if (words[0] == "key" && words.Length == 2)
				{
					Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
				}
				else if (words[0] == "slider" && words.Length == 3)
				{
					if (!MenuScene.Slide(words[1], float.Parse(words[2], CultureInfo.InvariantCulture)))
					{
						Console.WriteLine("no slider " + words[1] + " on the screen");
					}
				}
				else if (words[0] == "wait" && words.Length == 2)
				{
					Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				}
				else if (!MenuScene.Click(words[0]))
				{
					Console.WriteLine("no button " + words[0] + " on the screen");
				}
				MenuScene.Settle();
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			if (!Engine.quit)
			{
				Console.Write(MenuScene.ScreenText());
			}
		}
	}
}
