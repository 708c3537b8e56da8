using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through its start, as a person at the console would.
/// </summary>
static class Play
{
	public static gameprocess Process { get { return gameprocess.Instance; } }

	public static string NewPrefs()
	{
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
	}

	/// <summary>
	/// A new launch of the start, with its first frame run.
	/// </summary>
	public static void Launch(string prefs = null)
	{
		Host.PlayerPrefsFile = prefs ?? NewPrefs();
		global::Game.Load();
		Run("frames 1");
	}

	/// <summary>
	/// Runs the commands and returns the last line; fails when a command is refused or a script
	/// throws.
	/// </summary>
	public static string Run(params string[] commands)
	{
		string line = null;
		foreach (string command in commands)
		{
			line = global::Game.Run(command);
			Assert.StartsWith(Host.quit ? "quit" : Process.m_status.ToString(), line);
			Assert.Empty(Host.exceptions);
		}
		return line;
	}

	public static void Until(Func<bool> done, int frames)
	{
		for (int i = 0; i < frames && !done(); i++) Run("frames 1");
		Assert.True(done());
	}

	public static void ToGameMode()
	{
		Run("tap 480 320", "click SelectCharacterUI/Start");
		Until(() => Process.m_status == gameprocess.GameStatus.GameMode, 200);
	}

	public static Transform Ui(string path)
	{
		return uiroot.Instance.transform.FindChild(path);
	}
}
