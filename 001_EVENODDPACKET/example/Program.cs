using System;
using System.IO;
using System.Text;
using EVENODD_PACKET;

/// <summary>
/// Builds a member-join request from the arguments, serializes it, prints its size and bytes, and
/// prints the fields a fresh instance reads back from those bytes.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length < 3)
		{
			Console.Error.WriteLine("usage: packet-example NICKNAME USERID PASSWORD");
			return 2;
		}
		c2s_RequestMemberJoin join = new c2s_RequestMemberJoin();
		join.SetNickname(args[0]);
		join.SetUserid(args[1]);
		join.SetPwd(Encoding.UTF8.GetBytes(args[2]));

		MemoryStream stream = new MemoryStream();
		join.Serialize(stream);
		byte[] bytes = stream.ToArray();
		Console.WriteLine("type: " + join.RuntimeTypeInfo().Name + " (" + join.RuntimeTypeInfo().Id + ")");
		Console.WriteLine("size: " + join.Size() + " (" + bytes.Length + " bytes written)");
		Console.WriteLine("bytes: " + BitConverter.ToString(bytes).Replace("-", " "));

		c2s_RequestMemberJoin read = new c2s_RequestMemberJoin();
		stream.Position = 0;
		if (!read.Deserialize(stream))
		{
			Console.Error.WriteLine("the bytes do not read back");
			return 1;
		}
		Console.WriteLine("nickname: " + read.GetNickname());
		Console.WriteLine("userid: " + read.GetUserid());
		Console.WriteLine("password: " + Encoding.UTF8.GetString(read.GetPwd()));
		return 0;
	}
}
