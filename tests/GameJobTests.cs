/*
 * Drives the game end to end through the Play helpers: each test calls Launch for a fresh load
 * with its own prefs file, sends console commands through Run, and reads gameprocess state and the
 * uiroot tree. Until runs one frame at a time until its condition holds or its budget runs out, so
 * its frame counts are upper bounds.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;
using Status = gameprocess.GameStatus;

/// <summary>
/// One test a job of the game, through its start.
/// </summary>
public class GameJobTests
{
	[Fact]
	public void TitleDemoRallyScores()
	{
		Launch();
		Assert.NotNull(Ui("Title"));
		// With no input, the title's demo rally scores within 900 frames, and the status stays
		// Title.
		Until(() => Process.score[0] + Process.score[1] > 0, 900);
		Assert.Equal(Status.Title, Process.m_status);
		Assert.Equal("[98F1F9]" + Process.score[0] + "[FFFFFF]:[F46A89]" + Process.score[1], Process.scoreboard.text);
	}

	[Fact]
	public void TapOnTitleOpensCharacterSelectAndTitleGoesWhenItsAnimationEnds()
	{
		Launch();
		Run("tap 100 100");
		// The status changes on the tap itself while Title is still shown, and Title is gone 16
		// frames later.
		Assert.Equal(Status.SelectCharacter, Process.m_status);
		Assert.NotNull(Ui("SelectCharacterUI"));
		Assert.NotNull(Ui("Title"));
		Run("frames 16");
		Assert.Null(Ui("Title"));
	}

	[Fact]
	public void TapsPickASideAndACharacter()
	{
		Launch();
		// The tap at 720 520 comes before the character tap that sets the right-hand label, and
		// the tap at 240 520 comes before the one that sets the left-hand label.
		Run("tap 480 320", "tap 720 520", "tap 400 320");
		Assert.Equal("cat", Ui("SelectCharacterUI/BottomRight/Animal").GetComponent<UILabel>().text);
		Run("tap 240 520", "tap 720 320");
		Assert.Equal("owl", Ui("SelectCharacterUI/BottomLeft/PLAYER").GetComponent<UILabel>().text);
		Assert.Equal(new[] { 3, 1 }, Process.selectedcharacter);
		Assert.True(Process.selectcharacterobject.transform.FindChild("characters/owl/hexselect").gameObject.activeSelf);
		Assert.False(Process.selectcharacterobject.transform.FindChild("characters/dog/hexselect").gameObject.activeSelf);
	}

	[Fact]
	public void DifficultyCyclesBothWays()
	{
		Launch();
		Run("tap 480 320");
		UILabel cpu = Ui("SelectCharacterUI/BottomRight/CPU").GetComponent<UILabel>();
		Assert.Equal("CPU - Easy", cpu.text);
		string[] forward = { "CPU - Normal", "CPU - Hard", "CPU - Easy" };
		// Next walks Easy, Normal, Hard and wraps to Easy, Prev from Easy wraps to Hard, and
		// enemydiffcult follows the label.
		foreach (string expected in forward)
		{
			Run("click SelectCharacterUI/BottomRight/CPU/Next");
			Assert.Equal(expected, cpu.text);
		}
		Run("click SelectCharacterUI/BottomRight/CPU/Prev");
		Assert.Equal("CPU - Hard", cpu.text);
		Assert.Equal(player.PlayerDiffcult.Hard, Process.enemydiffcult);
	}

	[Fact]
	public void StartButtonFadesBuildsTheChosenCharactersAndReachesGameMode()
	{
		Launch();
		// One Next moves the CPU from Easy to Normal, which is checked below on m_players[1]; the
		// status is ReadyMode as soon as Start is clicked.
		Run("tap 480 320", "tap 720 520", "tap 560 320", "click SelectCharacterUI/BottomRight/CPU/Next", "click SelectCharacterUI/Start");
		Assert.Equal(Status.ReadyMode, Process.m_status);
		Assert.True(Ui("Back").gameObject.activeSelf);
		// ReadyGo appears within 60 frames; by then ingame exists and the select UI is gone, but
		// play hasn't started.
		Until(() => Ui("ReadyGo") != null, 60);
		Assert.NotNull(Ui("ingame"));
		Assert.Null(Ui("SelectCharacterUI"));
		Assert.Equal(Status.ReadyMode, Process.m_status);
		Until(() => Process.m_status == Status.GameMode, 70);
		Run("frames 1");
		Assert.Null(Ui("ReadyGo"));
		Assert.False(Ui("Back").gameObject.activeSelf);
		Assert.Equal("dog(Clone)", Process.m_players[0].name);
		Assert.Equal("turtle(Clone)", Process.m_players[1].name);
		Assert.Equal(player.PlayerType.Player, Process.m_players[0].m_playertype);
		Assert.Equal(player.PlayerDiffcult.Normal, Process.m_players[1].difficult);
	}

	[Fact]
	public void JoystickMovesAndJumpLiftsTheLeftPlayerAndArmsASpikeInTheAir()
	{
		Launch();
		ToGameMode();
		player left = Process.m_players[0];
		float x = left.transform.position.x;
		// Dragging 40 pixels right from 160 100 moves the left player more than 0.15 in three
		// frames.
		Run("down 160 100", "move 200 100", "frames 3");
		Assert.True(left.transform.position.x > x + 0.15f);
		Run("up", "press Control/buttons/Jump", "release Control/buttons/Jump", "frames 2");
		Assert.True(left.transform.position.y > 0f);
		Assert.False(left.m_spike);
		// m_spike stays false through the jump and is set by a second Jump press in the air.
		Run("press Control/buttons/Jump");
		Assert.True(left.m_spike);
	}

	[Fact]
	public void SlidingWithADirectionHeldSlides()
	{
		Launch();
		ToGameMode();
		player left = Process.m_players[0];
		Run("down 160 100", "move 200 100", "frames 1", "press Control/buttons/Sliding");
		Assert.True(left.m_slide);
		float x = left.transform.position.x;
		Run("frames 1");
		// A slide with a direction held moves 3.8/30, about 0.127, per frame, checked to three
		// decimals.
		Assert.Equal(x + 3.8f / 30f, left.transform.position.x, 3);
	}

	[Fact]
	public void LandingGivesTheOtherSideAPointAndTheRallyRestartsAfterThreeSeconds()
	{
		Launch();
		ToGameMode();
		// With no input, the ball lands within 60 frames and score[1] gets the point.
		Until(() => Process.scoregetflag, 60);
		Assert.Equal(new[] { 0, 1 }, Process.score);
		Assert.Equal("[98F1F9]0[FFFFFF]:[F46A89]1", Process.scoreboard.text);
		// The point flag stays set for 85 more frames and clears within 10 more, with the ball
		// back at 1.2, 2.72.
		Run("frames 85");
		Assert.True(Process.scoregetflag);
		Until(() => !Process.scoregetflag, 10);
		Assert.Equal(new Vector3(1.2f, 2.72f, 0f), Process.m_ball.transform.position);
	}

	[Fact]
	public void FifteenPointsShowTheResultAndATapAfterThreeSecondsReturnsToCharacterSelect()
	{
		Launch();
		ToGameMode();
		Process.score[1] = 14;
		Until(() => Process.m_status == Status.GameResultMode, 60);
		Assert.NotNull(Ui("judge"));
		Run("frames 10");
		Assert.Null(Ui("ingame"));
		// A tap ten frames into the result is ignored; after 80 more frames, a tap leaves it.
		Run("tap 480 320", "frames 80");
		Assert.Equal(Status.GameResultMode, Process.m_status);
		Run("tap 480 320");
		Assert.Null(Ui("judge"));
		Until(() => Process.m_status == Status.SelectCharacter, 30);
		Assert.NotNull(Ui("SelectCharacterUI"));
		Assert.Equal(new[] { 0, 0 }, Process.score);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeReturnsToGameMode()
	{
		Launch();
		ToGameMode();
		Run("click ingame/PauseButton");
		Assert.Equal(Status.Pause, Process.m_status);
		Assert.True(Ui("ingame/Pause").gameObject.activeSelf);
		// With the time scale at zero, the ball stays put over 30 frames.
		Assert.Equal(0f, Time.timeScale);
		Vector3 ball = Process.m_ball.transform.position;
		Run("frames 30");
		Assert.Equal(ball, Process.m_ball.transform.position);
		Run("click ingame/Pause/Resume");
		Assert.Equal(Status.GameMode, Process.m_status);
		Assert.False(Ui("ingame/Pause").gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SoundToggleSilencesSavesZeroAndTheNextStartReadsItBack()
	{
		// A named prefs file lets the second Launch read what the first one saved; finally
		// restores the console and deletes the file.
		string prefs = NewPrefs();
		TextWriter console = Console.Out;
		StringWriter played = new StringWriter();
		try
		{
			Launch(prefs);
			ToGameMode();
			Run("click ingame/PauseButton", "click ingame/Pause/Toggle", "click ingame/Pause/Resume");
			Assert.False(Process.sound);
			Assert.Contains("Sound=0", File.ReadAllText(prefs));
			// Output is captured only after the toggle, so only the rally's sound lines count:
			// none while muted, and a hit after unmuting.
			Console.SetOut(played);
			Until(() => Process.scoregetflag, 60);
			Assert.Equal("", played.ToString());

			Launch(prefs);
			Assert.False(Process.sound);
			ToGameMode();
			Run("click ingame/PauseButton");
			// After the relaunch with sound off the toggle reads true, so its checked state means
			// muted.
			Assert.True(Ui("ingame/Pause/Toggle").GetComponent<UIToggle>().value);
			Run("click ingame/Pause/Toggle", "click ingame/Pause/Resume");
			Assert.True(Process.sound);
			Assert.Contains("Sound=1", File.ReadAllText(prefs));
			Until(() => Process.scoregetflag, 60);
			Assert.Contains("sound: hit", played.ToString());
		}
		finally
		{
			Console.SetOut(console);
			File.Delete(prefs);
		}
	}

	[Fact]
	public void ExitButtonReturnsToCharacterSelect()
	{
		Launch();
		ToGameMode();
		Run("click ingame/PauseButton", "click ingame/Pause/Exit");
		Assert.Equal(1f, Time.timeScale);
		Until(() => Process.m_status == Status.SelectCharacter, 30);
		Run("frames 1");
		Assert.Null(Ui("ingame"));
		Assert.NotNull(Ui("SelectCharacterUI"));
		Assert.False(Ui("Back").gameObject.activeSelf);
	}

	[Fact]
	public void EscapeQuits()
	{
		Launch();
		Assert.StartsWith("quit", global::Game.Run("key Escape"));
		Assert.True(Host.quit);
	}
}
