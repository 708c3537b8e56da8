/*
 * Calls the game's rule methods directly on the objects that Launch creates and checks their exact
 * numbers: a ball step, a player's hit, point counting, AI spikes and movement, the tempball
 * prediction, and the viewport and sprite components. Step places the ball and resets its per-step
 * fields before a single process call.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;
using Status = gameprocess.GameStatus;

/// <summary>
/// The rules the jobs rest on: the ball on the court, a hit, scoring, the AI's prediction, and the
/// sprite and viewport arithmetic.
/// </summary>
public class GameRuleTests
{
	/// <summary>
	/// One step of the real ball from a position and velocity, between gravity ticks.
	/// </summary>
	static ball Step(float x, float y, float mx, float my)
	{
		ball b = Process.m_ball;
		b.transform.position = new Vector3(x, y, 0f);
		b.moving = new Vector2(mx, my);
		b.adder = 0.015f;
		b.framerate = 0.01f;
		b.process();
		return b;
	}

	[Fact]
	public void BallMirrorsOffTheWallsTheCeilingAndTheNet()
	{
		Launch();
		// Walls sit at ±1.96: 1.9 + 0.1 stops at 1.96 rather than mirroring to 1.92, and so does a
		// jump from 1.5 by 2, each with its horizontal speed negated.
		ball b = Step(1.9f, 2f, 0.1f, 0f);
		Assert.Equal(1.96f, b.transform.position.x);
		Assert.Equal(-0.1f, b.moving.x);
		b = Step(-1.9f, 2f, -0.1f, 0f);
		Assert.Equal(-1.96f, b.transform.position.x);
		Assert.Equal(0.1f, b.moving.x);
		b = Step(1.5f, 1.5f, 2f, 0f);
		Assert.Equal(1.96f, b.transform.position.x);
		Assert.Equal(-2f, b.moving.x);

		// The ceiling is 2.72: 2.7 + 0.1 stops there, and the vertical speed flips.
		b = Step(0.5f, 2.7f, 0f, 0.1f);
		Assert.Equal(2.72f, b.transform.position.y);
		Assert.Equal(-0.1f, b.moving.y);

		// Near the middle and low down, the ball meets the net: a falling hit on its top flips the
		// vertical speed, and a side hit reverses the horizontal speed at 1.5 times, 0.03 to
		// 0.045, from either side.
		b = Step(0.1f, 1f, 0f, -0.01f);
		Assert.Equal(0.01f, b.moving.y);
		b = Step(-0.2f, 0.5f, 0.03f, 0f);
		Assert.Equal(-0.045f, b.moving.x, 5);
		b = Step(0.2f, 0.5f, -0.03f, 0f);
		Assert.Equal(0.045f, b.moving.x, 5);
	}

	[Fact]
	public void CrashBallSendsTheBallUpWithItsSideSpeedClamped()
	{
		Launch();
		player left = Process.m_players[0];
		left.transform.position = new Vector3(-1f, 0f, 0f);
		ball b = Process.m_ball;

		b.transform.position = new Vector3(0.5f, 1.5f, 0f);
		left.crashball();
		// The ball at 0.5 and the ball at -1.9 both get 0.064 sideways with opposite signs, so the
		// side speed is capped at that size.
		Assert.Equal(0.064f, b.moving.x);
		Assert.Equal(0.2025f, b.moving.y, 4);

		b.transform.position = new Vector3(-1.9f, 1.5f, 0f);
		left.crashball();
		Assert.Equal(-0.064f, b.moving.x);

		b.transform.position = new Vector3(0.3f, 0.5f, 0f);
		b.moving = new Vector2(0.1f, -0.1f);
		// From 0.3, 0.5 the call leaves the velocity as it was.
		left.crashball();
		Assert.Equal(new Vector2(0.1f, -0.1f), b.moving);
	}

	[Fact]
	public void SetScoreFlagCountsOnePointPerLandingAndEndsTheMatchAtFifteenOnlyInGameMode()
	{
		Launch();
		Process.score[1] = 14;
		Process.setwinner(1);
		// In Title a fifteenth point only sets demogameoverflag, and the status stays Title.
		Process.setscoreflag();
		Assert.Equal(Status.Title, Process.m_status);
		Assert.True(Process.demogameoverflag);

		ToGameMode();
		Process.setwinner(0);
		// scoregetflag blocks the second call, so two calls give one point; the scores are back at
		// zero after ToGameMode.
		Process.setscoreflag();
		Process.setscoreflag();
		Assert.Equal(new[] { 1, 0 }, Process.score);
		Assert.Equal(Status.GameMode, Process.m_status);

		Process.scoregetflag = false;
		Process.score[0] = 14;
		Process.setscoreflag();
		Assert.Equal(Status.GameResultMode, Process.m_status);
	}

	[Fact]
	public void AiSpikesFromNearTheNetNeverGoDownButFromFurtherBackSometimesDo()
	{
		Launch();
		ball b = Process.m_ball;
		foreach (player ai in Process.m_players)
		{
			float side = ai.m_position == player.Position.LEFT ? -1f : 1f;
			bool down = false;
			// Over thirty tries per player, OnSpike never sends the ball down from 0.5 off centre,
			// and from 1.0 it does at least once.
			for (int i = 0; i < 30; i++)
			{
				ai.transform.position = new Vector3(side * 0.5f, 1f, 0f);
				ai.OnSpike();
				Assert.True(b.moving.y >= 0f);
				ai.transform.position = new Vector3(side * 1f, 1f, 0f);
				ai.OnSpike();
				down |= b.moving.y < 0f;
			}
			Assert.True(down);
		}
	}

	[Fact]
	public void AirborneAiMovesTowardTheBallOnceAFrame()
	{
		Launch();
		player left = Process.m_players[0];
		left.transform.position = new Vector3(-1.5f, 0f, 0f);
		left.jump = 0.1f;
		Process.m_ball.transform.position = new Vector3(-0.6f, 2.5f, 0f);
		Process.m_ball.moving = Vector2.zero;
		left.process();
		// While airborne, one process call moves the AI toward the ball at 2 units per second of
		// Time.deltaTime.
		Assert.Equal(-1.5f + 2f * Time.deltaTime, left.transform.position.x, 4);
	}

	[Fact]
	public void PredictionBouncesUpOffTheNetTopAndStopsAtTheFloor()
	{
		Launch();
		ball b = Process.m_ball;
		b.transform.position = new Vector3(1f, 0.5f, 0f);
		b.moving = new Vector2(0.02f, -0.05f);
		tempball prediction = new tempball(b.gameObject);
		int steps = 0;
		while (prediction.update() == 0 && steps < 10000) steps++;
		Assert.True(steps < 10000);
		Assert.True(prediction.position.y < 0.215f);
		Assert.Equal(new Vector3(1f, 0.5f, 0f), b.transform.position);

		b.transform.position = new Vector3(0.1f, 1f, 0f);
		b.moving = new Vector2(0f, -0.1f);
		prediction = new tempball(b.gameObject);
		prediction.update();
		// A fall onto the net top turns upward within one update.
		Assert.True(prediction.moving.y > 0f);
	}

	[Fact]
	public void ViewportRectComesFromItsCorners()
	{
		Launch();
		int width = Screen.width, height = Screen.height;
		try
		{
			// The orthographic source camera at the origin, with size 500 on a 1000 by 1000
			// screen, sees -500 to 500 on both axes, so topLeft (-400, 0) maps to 0.1, 0.5 and
			// bottomRight (-200, -300) maps to 0.3, 0.2, giving a rect at 0.1, 0.2 sized 0.2 by
			// 0.3.
			Screen.width = 1000;
			Screen.height = 1000;
			GameObject source = new GameObject("source");
			source.transform.position = new Vector3(0f, 0f, -10f);
			Camera sourceCamera = source.AddComponent<Camera>();
			sourceCamera.orthographicSize = 500f;
			GameObject view = new GameObject("view");
			view.SetActive(false);
			view.AddComponent<Camera>();
			UIViewport viewport = view.AddComponent<UIViewport>();
			viewport.sourceCamera = sourceCamera;
			viewport.topLeft = new GameObject("topLeft").transform;
			viewport.topLeft.position = new Vector3(-400f, 0f, 0f);
			viewport.bottomRight = new GameObject("bottomRight").transform;
			viewport.bottomRight.position = new Vector3(-200f, -300f, 0f);
			view.SetActive(true);
			Run("frames 1");
			Assert.True(new Rect(0.1f, 0.2f, 0.2f, 0.3f) == view.GetComponent<Camera>().rect);
			Assert.Equal(0.3f, view.GetComponent<Camera>().orthographicSize, 5);
		}
		finally
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	[Fact]
	public void SpriteFrameSetsTheTextureOffset()
	{
		Launch();
		GameObject go = new GameObject("sprite");
		go.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(Shader.Find("Sprite")) };
		playersprite sprite = go.AddComponent<playersprite>();
		Run("frames 1");
		sprite.currentframe = 7;
		Run("frames 1");
		Vector2 offset = sprite.material.mainTextureOffset;
		Assert.Equal(0.4f, offset.x, 5);
		Assert.Equal(0.8f, offset.y, 5);
	}
}
