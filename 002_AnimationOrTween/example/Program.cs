using System;
using UnityEngine;

/// <summary>
/// The game's start. The optional argument names the PlayerPrefs file (playerprefs.txt by
/// default); commands come one a line on standard input, and each prints one line.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.PlayerPrefsFile = args.Length > 0 ? args[0] : "playerprefs.txt";
		Game.Load();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Game.Run(line));
	}
}
