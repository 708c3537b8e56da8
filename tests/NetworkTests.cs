using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SpringCat.NET.Wave;
using Xunit;
using static Play;

/// <summary>
/// The Bluetooth receive bridge: framed packets in the plugin's text form, split across calls,
/// reach the Protocol handlers on the next frames; bytes left from before a reconnect are dropped,
/// and a packet that fails to decode changes nothing.
/// </summary>
public class NetworkTests
{
	static IEnumerable<byte> BigEndian(uint value)
	{
		return BitConverter.GetBytes(value).Reverse();
	}

	/// <summary>
	/// As Networker.Send frames a message: size (body and id), id, body.
	/// </summary>
	static byte[] Framed(IObjectBase msg)
	{
		MemoryStream body = new MemoryStream();
		msg.Serialize(body);
		return BigEndian((uint)msg.Size() + 4).Concat(BigEndian(msg.RuntimeTypeInfo().Id)).Concat(body.ToArray()).ToArray();
	}

	[Fact]
	public void FramedPacketsSplitAcrossCallsReachTheirHandlersAndAnUnhandledOneIsSkipped()
	{
		Launch();
		Process.startmultiplay();
		Networker.Instance._OnConnect("");
		Networker.Instance._OnReceive("0000");
		Networker.Instance._OnConnect("");
		Process.synccount = 5;

		SENDINFO keys = new SENDINFO();
		for (int i = 0; i < 2; i++)
		{
			CommonStruct.keyinfo key = new CommonStruct.keyinfo();
			key.SetKey((byte)i);
			key.SetStatus(1);
			keys.AddKey(key);
		}
		SENDALLINFO all = new SENDALLINFO();
		all.AddPlayer(new CommonStruct.playerinfo());
		all.AddPlayer(new CommonStruct.playerinfo());
		all.GetBall().SetBallx(0.75f);
		all.SetSynccount(3);
		SetScore score = new SetScore();
		score.SetWinner(1);
		byte[] bytes = new[] { Framed(new PlayReady()), Framed(keys), Framed(new ScoreInfo()), Framed(all), Framed(score), BigEndian(4).Concat(BigEndian(SetScore.StaticTypeInfo().Id)).ToArray() }.SelectMany(b => b).ToArray();
		string text = string.Concat(bytes.Select(b => "" + (char)('0' + (b >> 4)) + (char)('0' + (b & 15))));

		for (int at = 0; at < text.Length; at += 14)
		{
			Networker.Instance._OnReceive(text.Substring(at, Math.Min(14, text.Length - at)));
			Run("frames 1");
		}

		Assert.Equal(0u, Process.synccount);
		SENDINFO gotKeys = Assert.IsType<SENDINFO>(Assert.Single(Process.inputmsg));
		Assert.Equal(2, gotKeys.GetKey().Length);
		Assert.Equal(2, Process.gamemsg.Count);
		Assert.IsType<PlayReady>(Process.gamemsg[0]);
		SENDALLINFO gotAll = Assert.IsType<SENDALLINFO>(Process.gamemsg[1]);
		Assert.Equal(3u, gotAll.GetSynccount());
		Assert.Equal(0.75f, gotAll.GetBall().GetBallx());
		Assert.Equal(1, Process.getwinner());
		Assert.True(Process.getscorepacket);
	}
}
