using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's loop: loads the scene, turns one command into input and frames, and describes what
/// the game shows.
/// </summary>
public static class Game
{
	/// <summary>
	/// A new launch: an empty scene, the game's Resources, then its scene objects.
	/// </summary>
	public static void Load()
	{
		Host.Reset();
		Prefabs.Register();
		Scene.Load();
	}

	/// <summary>
	/// Runs one command and returns the line that describes the game after it.
	/// </summary>
	public static string Run(string command)
	{
		string[] word = command.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		string problem = word.Length == 0 ? "empty command" : Apply(word);
		return (problem == null ? "" : problem + " | ") + Status();
	}

	static string Apply(string[] word)
	{
		float x, y;
		int n;
		KeyCode key;
		switch (word[0])
		{
			case "frames":
				if (word.Length != 2 || !int.TryParse(word[1], out n) || n < 0) return "usage: frames N";
				for (int i = 0; i < n && !Host.quit; i++) Host.Frame();
				return null;
			case "tap":
			case "down":
			case "move":
				if (word.Length != 3 || !Number(word[1], out x) || !Number(word[2], out y)) return "usage: " + word[0] + " X Y";
				Host.SetMouse(x, y, true);
				Host.Frame();
				if (word[0] != "tap") return null;
				Host.SetMouse(x, y, false);
				Host.Frame();
				return null;
			case "up":
				Host.SetMouse(Input.mousePosition.x, Input.mousePosition.y, false);
				Host.Frame();
				return null;
			case "click":
			case "press":
			case "release":
				if (word.Length != 2) return "usage: " + word[0] + " PATH";
				Transform target = uiroot.Instance.transform.FindChild(word[1]);
				if (target == null || !target.gameObject.activeInHierarchy) return "no active object at " + word[1];
				if (word[0] == "click") target.gameObject.SendMessage("OnClick");
				else target.gameObject.SendMessage("OnPress", word[0] == "press");
				Host.Frame();
				return null;
			case "key":
				if (word.Length != 2 || !Enum.TryParse(word[1], out key) || key == KeyCode.None) return "unknown key";
				Host.PressKey(key);
				Host.Frame();
				return null;
		}
		return "unknown command " + word[0];
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>
	/// The status, the score label, the active children of the UI root, the active labels under
	/// it, and where the ball and the two players are.
	/// </summary>
	public static string Status()
	{
		gameprocess game = gameprocess.Instance;
		Transform ui = uiroot.Instance.transform;
		List<string> children = new List<string>();
		foreach (Transform child in ui)
			if (child.gameObject.activeSelf) children.Add(child.name);
		List<string> labels = new List<string>();
		foreach (UILabel label in ui.GetComponentsInChildren<UILabel>())
			labels.Add(label.name + "=\"" + label.text + "\"");
		return string.Format(CultureInfo.InvariantCulture, "{0}{1} | score {2} | ui {3} | labels {4} | ball {5} | left {6} | right {7}",
			Host.quit ? "quit | " : "", game.m_status, game.scoreboard.text, string.Join(",", children), string.Join(" ", labels),
			Position(game.m_ball.transform), Player(game.m_players[0]), Player(game.m_players[1]));
	}

	static string Player(player p)
	{
		return p.name.Replace("(Clone)", "") + " " + Position(p.transform);
	}

	static string Position(Transform t)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:F2},{1:F2})", t.position.x, t.position.y);
	}
}
