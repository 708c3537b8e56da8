/*
 * Handles incoming messages from SpringCat.NET.Wave links. Each handler decodes a fresh message
 * from the stream and, on success, passes it to gameprocess.Instance. PlayReady, SENDINFO and
 * SENDALLINFO are added to lists there, while SetScore only sets the winner and a flag.
 */
using System.IO;
using UnityEngine;

public static class Protocol
{
	public static void On_PlayReady(SpringCat.NET.Wave.Link link, Stream stream)
	{
		Debug.Log("On_PlayReady-----------------------------------");
		PlayReady msg = new PlayReady();
		// A message that fails to decode is dropped.
		if (msg.Deserialize(stream) == false)
		{
			Debug.Log("Deserialize Faile");
			return;
		}
		// On every successful decode, the counter is reset and the send info cleared before the
		// PlayReady is added to the list.
		gameprocess.Instance.synccount = 0;
		gameprocess.Instance.clearsendinfo();
		gameprocess.Instance.gamemsg.Add(msg);
	}
	public static void On_SetScore(SpringCat.NET.Wave.Link link, Stream stream)
	{
		SetScore msg = new SetScore();
		Debug.Log("ON_SETSCORE");
		if (msg.Deserialize(stream) == false)
		{
			Debug.Log("Deserialize Faile");
			return;
		}
		// The winner is stored before the flag is raised.
		gameprocess.Instance.setwinner(msg.GetWinner());
		gameprocess.Instance.getscorepacket = true;
	}
	public static void On_SENDINFO(SpringCat.NET.Wave.Link link, Stream stream)
	{
		SENDINFO msg = new SENDINFO();
		if (msg.Deserialize(stream) == false)
		{
			Debug.Log("Deserialize Faile");
			return;
		}
		gameprocess.Instance.inputmsg.Add(msg);
	}
	public static void On_SENDALLINFO(SpringCat.NET.Wave.Link link, Stream stream)
	{
		Debug.Log("ON_SENDALLIFNO");

		SENDALLINFO msg = new SENDALLINFO();
		if (msg.Deserialize(stream) == false)
		{
			Debug.Log("Deserialize Faile");
			return;
		}
		Debug.Log("=================On_SENDALLINFO:" + msg.GetSynccount() + "=======================");
		Debug.Log("X:" + msg.GetBall().GetBallx());
		Debug.Log("Y:" + msg.GetBall().GetBally());
		Debug.Log("MX:" + msg.GetBall().GetMovingx());
		Debug.Log("MY:" + msg.GetBall().GetMovingy());
		Debug.Log("===============================================");
		gameprocess.Instance.gamemsg.Add(msg);
	}
}
