/*
 * Checks the generated packet classes through IObjectBase. Filled sets every one-argument Set
 * method by reflection to a non-default value, Bytes serializes, and Values reads the type's own
 * getters in name order so two messages can be compared with ValueComparer. The theory round-trips
 * each listed type, and the facts cover merging, an unnamed enum value, the nested SENDALLINFO and
 * an oversized key count.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using EVENODD_PACKET;
using SpringCat.NET.Wave;
using Xunit;

public class PacketTests
{
	/// <summary>
	/// Sets every field through its setter to a value other than the default.
	/// </summary>
	static IObjectBase Filled(Type type)
	{
		// Each listed type needs a public parameterless constructor.
		IObjectBase msg = (IObjectBase)Activator.CreateInstance(type);
		int n = 0;
		foreach (MethodInfo set in type.GetMethods().Where(m => m.Name.StartsWith("Set") && m.GetParameters().Length == 1))
		{
			Type p = set.GetParameters()[0].ParameterType;
			n++;
			// n makes each int, string and byte array differ per setter, so swapped fields show in
			// the comparison; a parameter of any other type throws instead of being skipped.
			object value = p == typeof(bool) ? true : p == typeof(int) ? 1000 + n : p == typeof(string) ? "name-" + n
				: p == typeof(byte[]) ? new byte[] { 1, 2, (byte)n } : p == typeof(RESULT) ? RESULT.LOGIN_DB_WRONG_PWD
				: p == typeof(VERSION) ? (object)VERSION.NUMBER : throw new NotSupportedException(p.Name);
			set.Invoke(msg, new[] { value });
		}
		// A type with no matching setter fails here.
		Assert.True(n > 0);
		return msg;
	}

	static object[] Values(IObjectBase msg)
	{
		// Only zero-argument getters declared on the type itself are read, sorted by name, so both
		// messages' arrays line up index for index.
		return msg.GetType().GetMethods().Where(m => m.Name.StartsWith("Get") && m.GetParameters().Length == 0 && m.DeclaringType == msg.GetType())
			.OrderBy(m => m.Name).Select(m => m.Invoke(msg, null)).ToArray();
	}

	static byte[] Bytes(IObjectBase msg)
	{
		MemoryStream stream = new MemoryStream();
		Assert.True(msg.Serialize(stream));
		return stream.ToArray();
	}

	[Theory]
	[InlineData(typeof(c2s_Version))]
	[InlineData(typeof(c2s_RequestMemberJoin))]
	[InlineData(typeof(s2c_NotifyMemberLogin_RESULT))]
	[InlineData(typeof(s2c_NotifyRoomEnter_RESULT))]
	[InlineData(typeof(s2c_NotifyGameReady_ACK))]
	[InlineData(typeof(s2c_NotifyNumberGuess_RESULT))]
	[InlineData(typeof(s2c_RequestFreeCharge_RESULT))]
	[InlineData(typeof(c2s_Ping))]
	public void EachFamilyRoundTripsWithSizeEqualToBytesAndRefusesTruncation(Type type)
	{
		IObjectBase msg = Filled(type);
		byte[] bytes = Bytes(msg);
		Assert.Equal(msg.Size(), bytes.Length);

		IObjectBase read = msg.NewInstance();
		Assert.True(read.Deserialize(new MemoryStream(bytes)));
		Assert.Equal(Values(msg), Values(read), new ValueComparer());

		// Dropping the final byte must make Deserialize return false.
		Assert.False(msg.NewInstance().Deserialize(new MemoryStream(bytes, 0, bytes.Length - 1)));
	}

	class ValueComparer : System.Collections.Generic.IEqualityComparer<object>
	{
		public new bool Equals(object a, object b)
		{
			// Arrays are compared element by element because object.Equals on them compares
			// references; strings are left to object.Equals.
			return a is IEnumerable && !(a is string) ? ((IEnumerable)a).Cast<object>().SequenceEqual(((IEnumerable)b).Cast<object>()) : object.Equals(a, b);
		}

		/// <summary>
		/// A constant hash leaves every comparison to Equals.
		/// </summary>
		public int GetHashCode(object o) { return 0; }
	}

	[Fact]
	public void MergeFromAppendsPasswordBytesWhileCopyFromReplacesThem()
	{
		c2s_RequestMemberJoin a = new c2s_RequestMemberJoin();
		a.SetPwd(new byte[] { 1, 2, 3 });
		c2s_RequestMemberJoin b = new c2s_RequestMemberJoin();
		b.SetPwd(new byte[] { 4, 5 });

		// merged starts as a copy of a; MergeFrom appends b's bytes, and CopyFrom then replaces
		// them.
		c2s_RequestMemberJoin merged = new c2s_RequestMemberJoin(a);
		merged.MergeFrom(b);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, merged.GetPwd());

		merged.CopyFrom((IObjectBase)b);
		Assert.Equal(new byte[] { 4, 5 }, merged.GetPwd());
	}

	[Fact]
	public void ResultCodeThatIsNoMemberSurvivesRoundTrip()
	{
		s2c_Version msg = new s2c_Version();
		// 4242 has no named RESULT member, yet it reads back unchanged.
		msg.SetResult((RESULT)4242);
		s2c_Version read = new s2c_Version();
		Assert.True(read.Deserialize(new MemoryStream(Bytes(msg))));
		Assert.Equal((RESULT)4242, read.GetResult());
	}

	[Fact]
	public void SendAllInfoRoundTripsPlayersAndBall()
	{
		SENDALLINFO msg = new SENDALLINFO();
		for (int i = 0; i < 2; i++)
		{
			CommonStruct.playerinfo p = new CommonStruct.playerinfo();
			p.SetX(-1.5f + 3 * i);
			p.SetY(0.25f * i);
			p.SetFrame(20 + i);
			p.SetSlide(1);
			p.SetJumpindex((byte)(3 + i));
			p.SetSpike(1);
			// 70000 and 70001 lie above the 16-bit range, so they read back only from a wider
			// field.
			p.SetSlideindex(70000u + (uint)i);
			p.SetSlidingdir((byte)i);
			msg.AddPlayer(p);
		}
		CommonStruct.ballinfo ball = new CommonStruct.ballinfo();
		ball.SetBallx(0.5f);
		ball.SetBally(2.5f);
		ball.SetMovingx(-0.064f);
		ball.SetMovingy(0.2f);
		ball.SetChile(0.3f);
		msg.SetBall(ball);
		msg.SetSynccount(77);

		byte[] bytes = Bytes(msg);
		Assert.Equal(msg.Size(), bytes.Length);
		SENDALLINFO read = new SENDALLINFO();
		Assert.True(read.Deserialize(new MemoryStream(bytes)));
		Assert.Equal(2, read.GetPlayer().Length);
		Assert.Equal(1.5f, read.GetPlayer(1).GetX());
		Assert.Equal(21, read.GetPlayer(1).GetFrame());
		Assert.Equal(70001u, read.GetPlayer(1).GetSlideindex());
		Assert.Equal(1, read.GetPlayer(1).GetSlidingdir());
		Assert.Equal(3, read.GetPlayer(0).GetJumpindex());
		Assert.Equal(2.5f, read.GetBall().GetBally());
		Assert.Equal(-0.064f, read.GetBall().GetMovingx());
		Assert.Equal(0.3f, read.GetBall().GetChile());
		Assert.Equal(77u, read.GetSynccount());

		// Clearing a clone leaves the original's ball x at 0.5.
		SENDALLINFO copy = (SENDALLINFO)msg.Clone();
		copy.Clear();
		Assert.Equal(0.5f, msg.GetBall().GetBallx());
	}

	[Fact]
	public void SendInfoWithMoreKeysThanBytesLeftIsRefused()
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		// A leading count of 1000, written little-endian by BinaryWriter, is followed by only four
		// bytes, so Deserialize must refuse it.
		writer.Write(1000u);
		writer.Write(new byte[] { 1, 1, 2, 0 });
		stream.Position = 0;
		Assert.False(new SENDINFO().Deserialize(stream));
	}
}
