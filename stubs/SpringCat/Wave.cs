// Replacement for the SpringCat.NET.Wave serialization library, which is not available: the
// message interface, type ids and the binary wire forms that the protocol classes call, written
// from those callers. Little-endian primitives; a byte array and a string carry a 4-byte count.
using System;
using System.IO;
using System.Text;

namespace SpringCat.NET.Wave
{
	/// <summary>
	/// A message: its type, copies, and its body on a stream.
	/// </summary>
	public interface IObjectBase
	{
		TypeInfo RuntimeTypeInfo();
		IObjectBase NewInstance();
		IObjectBase Clone();
		void Clear();
		bool Initialized();
		int Size();
		void CopyFrom(IObjectBase from);
		void MergeFrom(IObjectBase from);
		bool Serialize(Stream stream);
		bool Deserialize(Stream stream);
	}

	/// <summary>
	/// The numeric id and full name of a message type.
	/// </summary>
	public class TypeInfo
	{
		public TypeInfo(uint id, string name)
		{
			Id = id;
			Name = name;
		}

		public uint Id { get; private set; }
		public string Name { get; private set; }
	}

	/// <summary>
	/// The end a message came from; handed to the dispatch functions.
	/// </summary>
	public class Link
	{
	}

	public delegate void DispatchFunction<TLink>(TLink link, Stream stream);

	/// <summary>
	/// Wire forms: bool and byte 1 byte, int, uint and float 4 bytes, byte[] a 4-byte count and the
	/// bytes, a unicode string a 4-byte count of UTF-16 code units and 2 bytes each. Every
	/// Deserialize returns false when the stream ends before the value does.
	/// </summary>
	public static class Internal
	{
		public static int Size(bool value) { return 1; }
		public static int Size(byte value) { return 1; }
		public static int Size(int value) { return 4; }
		public static int Size(uint value) { return 4; }
		public static int Size(float value) { return 4; }
		public static int Size(IObjectBase value) { return value.Size(); }

		public static bool Serialize(BinaryWriter writer, bool value) { writer.Write(value); return true; }
		public static bool Serialize(BinaryWriter writer, byte value) { writer.Write(value); return true; }
		public static bool Serialize(BinaryWriter writer, int value) { writer.Write(value); return true; }
		public static bool Serialize(BinaryWriter writer, uint value) { writer.Write(value); return true; }
		public static bool Serialize(BinaryWriter writer, float value) { writer.Write(value); return true; }

		public static bool Serialize(BinaryWriter writer, byte[] value)
		{
			writer.Write(value.Length);
			writer.Write(value);
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref bool value)
		{
			byte[] b = Read(reader, 1);
			if (b == null) return false;
			value = b[0] != 0;
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref byte value)
		{
			byte[] b = Read(reader, 1);
			if (b == null) return false;
			value = b[0];
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref int value)
		{
			byte[] b = Read(reader, 4);
			if (b == null) return false;
			value = BitConverter.ToInt32(b, 0);
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref uint value)
		{
			byte[] b = Read(reader, 4);
			if (b == null) return false;
			value = BitConverter.ToUInt32(b, 0);
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref float value)
		{
			byte[] b = Read(reader, 4);
			if (b == null) return false;
			value = BitConverter.ToSingle(b, 0);
			return true;
		}

		public static bool Deserialize(BinaryReader reader, ref byte[] value)
		{
			int count = 0;
			if (!Deserialize(reader, ref count)) return false;
			byte[] b = Read(reader, count);
			if (b == null) return false;
			value = b;
			return true;
		}

		public static int SizeUnicodeString(string value)
		{
			return 4 + Encoding.Unicode.GetByteCount(value);
		}

		public static bool SerializeUnicodeString(BinaryWriter writer, string value)
		{
			writer.Write(value.Length);
			writer.Write(Encoding.Unicode.GetBytes(value));
			return true;
		}

		public static bool DeserializeUnicodeString(BinaryReader reader, ref string value)
		{
			int count = 0;
			if (!Deserialize(reader, ref count)) return false;
			if (count < 0 || count > int.MaxValue / 2) return false;
			byte[] b = Read(reader, count * 2);
			if (b == null) return false;
			value = Encoding.Unicode.GetString(b);
			return true;
		}

		/// <summary>
		/// The next count bytes, or null when the stream holds fewer.
		/// </summary>
		static byte[] Read(BinaryReader reader, int count)
		{
			if (count < 0) return null;
			Stream stream = reader.BaseStream;
			if (stream.CanSeek && count > stream.Length - stream.Position) return null;
			byte[] b = reader.ReadBytes(count);
			return b.Length == count ? b : null;
		}
	}
}
