/*
 * Defines the message types sent over SpringCat.NET.Wave. There are three plain records in
 * CommonStruct and five top-level messages, two of which hold arrays of those records. Every class
 * follows one pattern: Serialize writes each field in declaration order through the Internal
 * helpers, Deserialize reads them back in the same order, and both return false at the first step
 * that fails. CopyFrom is Clear followed by MergeFrom. The copy constructor used by Clone runs
 * MergeFrom on a fresh object. Scalar fields are overwritten on merge while array fields are
 * appended, and nested records are written by calling their own Serialize on the same stream.
 */
using System;
using System.IO;

namespace CommonStruct
{
	/// <summary>
	/// Record of eight scalar fields of mixed width: two floats, an int, four bytes and a UInt32.
	/// SENDALLINFO carries an array of these.
	/// </summary>
	public class playerinfo : SpringCat.NET.Wave.IObjectBase
	{
		public playerinfo()
		{
		}
		/// <summary>
		/// MergeFrom on a fresh object sets every field, so Clone yields an independent object with
		/// equal values.
		/// </summary>
		public playerinfo(playerinfo from)
		{
			MergeFrom(from);
		}

		/// <summary>
		/// One static descriptor per class, pairing a numeric id with the type name; StaticTypeInfo
		/// and RuntimeTypeInfo both return this single instance.
		/// </summary>
		private static SpringCat.NET.Wave.TypeInfo playerinfoTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0x3ed4bbf, "CommonStruct.playerinfo");
		public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
		{
			return playerinfoTypeInfo_;
		}
		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
		{
			return playerinfo.StaticTypeInfo();
		}
		/// <summary>
		/// Returns a fresh, zeroed instance of the same type without copying any field values,
		/// unlike Clone.
		/// </summary>
		public SpringCat.NET.Wave.IObjectBase NewInstance()
		{
			return new playerinfo();
		}
		public SpringCat.NET.Wave.IObjectBase Clone()
		{
			return new playerinfo(this);
		}

		/// <summary>
		/// Resets all eight fields to zero; CopyFrom calls this before MergeFrom.
		/// </summary>
		public void Clear()
		{
			x_ = 0;
			y_ = 0;
			frame_ = 0;
			slide_ = 0;
			jumpindex_ = 0;
			spike_ = 0;
			slideindex_ = 0;
			slidingdir_ = 0;
		}
		/// <summary>
		/// No field is required, so every instance reports itself as initialized.
		/// </summary>
		public bool Initialized()
		{
			return true;
		}
		/// <summary>
		/// Sums Internal.Size over the same eight fields that Serialize writes, so a field added to
		/// one has to be added to the other.
		/// </summary>
		public int Size()
		{
			int size = 0;

			size += SpringCat.NET.Wave.Internal.Size(x_);

			size += SpringCat.NET.Wave.Internal.Size(y_);

			size += SpringCat.NET.Wave.Internal.Size(frame_);

			size += SpringCat.NET.Wave.Internal.Size(slide_);

			size += SpringCat.NET.Wave.Internal.Size(jumpindex_);

			size += SpringCat.NET.Wave.Internal.Size(spike_);

			size += SpringCat.NET.Wave.Internal.Size(slideindex_);

			size += SpringCat.NET.Wave.Internal.Size(slidingdir_);

			return size;
		}
		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
		{

			// The cast throws InvalidCastException for any other IObjectBase type, and does so
			// before anything has been cleared.
			CopyFrom((playerinfo)from);
		}
		public void CopyFrom(playerinfo from)
		{
			// Self-copy returns early; without it, Clear would zero the source before MergeFrom
			// read it.
			if (from == this) return;
			Clear();
			MergeFrom(from);
		}
		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
		{
			MergeFrom((playerinfo)from);
		}
		public void MergeFrom(playerinfo from)
		{
			// Every field is overwritten, so for this all-scalar type MergeFrom and CopyFrom give
			// the same result; a null source throws at its first getter.
			if (from == this) return;

			SetX(from.GetX());

			SetY(from.GetY());

			SetFrame(from.GetFrame());

			SetSlide(from.GetSlide());

			SetJumpindex(from.GetJumpindex());

			SetSpike(from.GetSpike());

			SetSlideindex(from.GetSlideindex());

			SetSlidingdir(from.GetSlidingdir());

		}
		/// <summary>
		/// The order here defines the byte layout and must match Deserialize; on a failed write it
		/// returns false, and the fields before it are already in the stream.
		/// </summary>
		public bool Serialize(Stream stream)
		{
			// The writer is not disposed, so the caller's stream stays open for the fields or
			// messages that follow.
			BinaryWriter bw = new BinaryWriter(stream);

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, x_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, y_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, frame_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, slide_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, jumpindex_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, spike_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, slideindex_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, slidingdir_))
				return false;

			return true;
		}
		/// <summary>
		/// Reads fields in the order Serialize wrote them; on a failed read, the fields before it
		/// keep their new values and those after it keep their old ones.
		/// </summary>
		public bool Deserialize(Stream stream)
		{
			BinaryReader br = new BinaryReader(stream);

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref x_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref y_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref frame_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref slide_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref jumpindex_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref spike_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref slideindex_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref slidingdir_))
				return false;

			return true;
		}

		public float GetX()
		{
			return x_;
		}
		public void SetX(float value)
		{
			x_ = value;
		}
		public float GetY()
		{
			return y_;
		}
		public void SetY(float value)
		{
			y_ = value;
		}
		public int GetFrame()
		{
			return frame_;
		}
		public void SetFrame(int value)
		{
			frame_ = value;
		}
		public byte GetSlide()
		{
			return slide_;
		}
		public void SetSlide(byte value)
		{
			slide_ = value;
		}
		public byte GetJumpindex()
		{
			return jumpindex_;
		}
		public void SetJumpindex(byte value)
		{
			jumpindex_ = value;
		}
		public byte GetSpike()
		{
			return spike_;
		}
		public void SetSpike(byte value)
		{
			spike_ = value;
		}
		public UInt32 GetSlideindex()
		{
			return slideindex_;
		}
		public void SetSlideindex(UInt32 value)
		{
			slideindex_ = value;
		}
		public byte GetSlidingdir()
		{
			return slidingdir_;
		}
		public void SetSlidingdir(byte value)
		{
			slidingdir_ = value;
		}

		/// <summary>
		/// Declaration order below is the order used by Size, Serialize and Deserialize.
		/// </summary>
		private float x_;
		private float y_;
		private int frame_;
		private byte slide_;
		private byte jumpindex_;
		private byte spike_;
		private UInt32 slideindex_;
		private byte slidingdir_;

	};

	/// <summary>
	/// Record of five float fields; SENDALLINFO embeds a single instance of it rather than an
	/// array.
	/// </summary>
	public class ballinfo : SpringCat.NET.Wave.IObjectBase
	{
		public ballinfo()
		{
		}
		public ballinfo(ballinfo from)
		{
			MergeFrom(from);
		}

		private static SpringCat.NET.Wave.TypeInfo ballinfoTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0xbeee09f, "CommonStruct.ballinfo");
		public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
		{
			return ballinfoTypeInfo_;
		}
		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
		{
			return ballinfo.StaticTypeInfo();
		}
		public SpringCat.NET.Wave.IObjectBase NewInstance()
		{
			return new ballinfo();
		}
		public SpringCat.NET.Wave.IObjectBase Clone()
		{
			return new ballinfo(this);
		}

		public void Clear()
		{
			ballx_ = 0;
			bally_ = 0;
			movingx_ = 0;
			movingy_ = 0;
			chile_ = 0;
		}
		public bool Initialized()
		{
			return true;
		}
		public int Size()
		{
			int size = 0;

			size += SpringCat.NET.Wave.Internal.Size(ballx_);

			size += SpringCat.NET.Wave.Internal.Size(bally_);

			size += SpringCat.NET.Wave.Internal.Size(movingx_);

			size += SpringCat.NET.Wave.Internal.Size(movingy_);

			size += SpringCat.NET.Wave.Internal.Size(chile_);

			return size;
		}
		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
		{

			CopyFrom((ballinfo)from);
		}
		public void CopyFrom(ballinfo from)
		{
			if (from == this) return;
			Clear();
			MergeFrom(from);
		}
		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
		{
			MergeFrom((ballinfo)from);
		}
		/// <summary>
		/// Overwrites all five floats, which lets SENDALLINFO.MergeFrom copy ball values into its
		/// own object instead of adopting the source's.
		/// </summary>
		public void MergeFrom(ballinfo from)
		{
			if (from == this) return;

			SetBallx(from.GetBallx());

			SetBally(from.GetBally());

			SetMovingx(from.GetMovingx());

			SetMovingy(from.GetMovingy());

			SetChile(from.GetChile());

		}
		public bool Serialize(Stream stream)
		{
			BinaryWriter bw = new BinaryWriter(stream);

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, ballx_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, bally_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, movingx_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, movingy_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, chile_))
				return false;

			return true;
		}
		/// <summary>
		/// If a read fails part-way, the ball is left with a mix of new and old values.
		/// </summary>
		public bool Deserialize(Stream stream)
		{
			BinaryReader br = new BinaryReader(stream);

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref ballx_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref bally_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref movingx_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref movingy_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref chile_))
				return false;

			return true;
		}

		public float GetBallx()
		{
			return ballx_;
		}
		public void SetBallx(float value)
		{
			ballx_ = value;
		}
		public float GetBally()
		{
			return bally_;
		}
		public void SetBally(float value)
		{
			bally_ = value;
		}
		public float GetMovingx()
		{
			return movingx_;
		}
		public void SetMovingx(float value)
		{
			movingx_ = value;
		}
		public float GetMovingy()
		{
			return movingy_;
		}
		public void SetMovingy(float value)
		{
			movingy_ = value;
		}
		public float GetChile()
		{
			return chile_;
		}
		public void SetChile(float value)
		{
			chile_ = value;
		}

		private float ballx_;
		private float bally_;
		private float movingx_;
		private float movingy_;
		private float chile_;

	};

	/// <summary>
	/// Record of two byte fields; SENDINFO carries an array of these and decodes each one directly
	/// from the shared stream.
	/// </summary>
	public class keyinfo : SpringCat.NET.Wave.IObjectBase
	{
		public keyinfo()
		{
		}
		public keyinfo(keyinfo from)
		{
			MergeFrom(from);
		}

		private static SpringCat.NET.Wave.TypeInfo keyinfoTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0xc10469f, "CommonStruct.keyinfo");
		public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
		{
			return keyinfoTypeInfo_;
		}
		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
		{
			return keyinfo.StaticTypeInfo();
		}
		public SpringCat.NET.Wave.IObjectBase NewInstance()
		{
			return new keyinfo();
		}
		public SpringCat.NET.Wave.IObjectBase Clone()
		{
			return new keyinfo(this);
		}

		public void Clear()
		{
			key_ = 0;
			status_ = 0;
		}
		public bool Initialized()
		{
			return true;
		}
		public int Size()
		{
			int size = 0;

			size += SpringCat.NET.Wave.Internal.Size(key_);

			size += SpringCat.NET.Wave.Internal.Size(status_);

			return size;
		}
		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
		{

			CopyFrom((keyinfo)from);
		}
		/// <summary>
		/// Self-copy returns early so that Clear does not zero the source before it is read.
		/// </summary>
		public void CopyFrom(keyinfo from)
		{
			if (from == this) return;
			Clear();
			MergeFrom(from);
		}
		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
		{
			MergeFrom((keyinfo)from);
		}
		public void MergeFrom(keyinfo from)
		{
			if (from == this) return;

			SetKey(from.GetKey());

			SetStatus(from.GetStatus());

		}
		public bool Serialize(Stream stream)
		{
			BinaryWriter bw = new BinaryWriter(stream);

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, key_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Serialize(bw, status_))
				return false;

			return true;
		}
		public bool Deserialize(Stream stream)
		{
			BinaryReader br = new BinaryReader(stream);

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref key_))
				return false;

			if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref status_))
				return false;

			return true;
		}

		public byte GetKey()
		{
			return key_;
		}
		public void SetKey(byte value)
		{
			key_ = value;
		}
		public byte GetStatus()
		{
			return status_;
		}
		public void SetStatus(byte value)
		{
			status_ = value;
		}

		private byte key_;
		private byte status_;

	};
}


/// <summary>
/// Message holding a variable-length array of keyinfo records, encoded as a UInt32 count followed
/// by each record's own fields.
/// </summary>
public class SENDINFO : SpringCat.NET.Wave.IObjectBase
{
	public SENDINFO()
	{
	}
	/// <summary>
	/// MergeFrom appends the source's entries into the empty array, so a Clone holds the same
	/// keyinfo objects as the original, not copies of them.
	/// </summary>
	public SENDINFO(SENDINFO from)
	{
		MergeFrom(from);
	}

	private static SpringCat.NET.Wave.TypeInfo SENDINFOTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0xa28e7df, "SENDINFO");
	public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
	{
		return SENDINFOTypeInfo_;
	}
	public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
	{
		return SENDINFO.StaticTypeInfo();
	}
	public SpringCat.NET.Wave.IObjectBase NewInstance()
	{
		return new SENDINFO();
	}
	public SpringCat.NET.Wave.IObjectBase Clone()
	{
		return new SENDINFO(this);
	}

	public void Clear()
	{
		// Resizing to 0 leaves an empty array rather than null, so Size, Serialize and MergeFrom
		// can still read key_.Length afterwards.
		Array.Resize(ref key_, 0);
	}
	public bool Initialized()
	{
		return true;
	}
	public int Size()
	{
		int size = 0;
		// The 4 accounts for the UInt32 element count that Serialize writes ahead of the records;
		// for example, three keys give 4 plus the three records' sizes.
		size += 4;
		for (UInt32 i = 0; i != key_.Length; ++i)
			size += SpringCat.NET.Wave.Internal.Size(key_[i]);
		return size;
	}
	public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
	{

		CopyFrom((SENDINFO)from);
	}
	public void CopyFrom(SENDINFO from)
	{
		if (from == this) return;
		Clear();
		MergeFrom(from);
	}
	public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
	{
		MergeFrom((SENDINFO)from);
	}
	public void MergeFrom(SENDINFO from)
	{
		if (from == this) return;

		// Appends the source's entries after the existing ones: 2 existing plus 3 incoming gives
		// 5. Array.Copy copies references, so both messages then hold the same keyinfo objects.
		int index = key_.Length;
		Array.Resize(ref key_, index + from.key_.Length);
		Array.Copy(from.key_, 0, key_, index, from.key_.Length);
	}
	public bool Serialize(Stream stream)
	{
		BinaryWriter bw = new BinaryWriter(stream);

		// The count is taken once and used for both the prefix and the loop, so the number written
		// matches the number of records that follow.
		UInt32 key_count = (UInt32)key_.Length;

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, key_count))
			return false;

		for (UInt32 i = 0; i < key_count; ++i)
		{
			// Each record writes through its own writer on the same stream, directly after the
			// count or the previous record.
			if (key_[i].Serialize(stream) == false)
				return false;
		}
		return true;
	}
	public bool Deserialize(Stream stream)
	{
		BinaryReader br = new BinaryReader(stream);

		UInt32 key_count = 0;

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref key_count))
			return false;

		// Before allocating, rejects a count too large for an array length and, on a seekable
		// stream, one larger than the bytes left. For example, a count of 1000 with 20 bytes
		// remaining returns false with key_ untouched.
		if (key_count > int.MaxValue || (stream.CanSeek && key_count > stream.Length - stream.Position))
			return false;

		// Array.Resize keeps existing entries up to the new length, so if a record fails part-way,
		// the slots not yet filled still hold old entries or null.
		Array.Resize(ref key_, (int)key_count);
		for (UInt32 i = 0; i < key_count; ++i)
		{
			// A new object for each record means earlier keyinfo instances are replaced in the
			// array, not overwritten in place.
			CommonStruct.keyinfo msg = new CommonStruct.keyinfo();

			if (msg.Deserialize(stream) == false)
				return false;
			key_[i] = msg;
		}
		return true;
	}

	/// <summary>
	/// Returns the internal array itself, so writes to its elements change this message; a later
	/// AddKey or RemoveKey swaps in a new array, and the returned one no longer follows it.
	/// </summary>
	public CommonStruct.keyinfo[] GetKey()
	{
		return key_;
	}
	public CommonStruct.keyinfo GetKey(int index)
	{
		return key_[index];
	}
	/// <summary>
	/// Each call reallocates the array one slot larger and stores the reference as given, including
	/// null.
	/// </summary>
	public void AddKey(CommonStruct.keyinfo key)
	{
		Array.Resize(ref key_, key_.Length + 1);
		key_[key_.Length - 1] = key;
	}
	/// <summary>
	/// Removes only the first entry that is the same object as key, compared by reference, and
	/// shifts later entries left; for example, [a, b, a] minus a gives [b, a]. A key not present
	/// leaves the array unchanged.
	/// </summary>
	public void RemoveKey(CommonStruct.keyinfo key)
	{
		int index = 0;
		for (; index < key_.Length; ++index)
		{
			if (key_[index] == key)
				break;
		}

		if (index == key_.Length)
			return;

		for (; index < key_.Length - 1; ++index)
			key_[index] = key_[index + 1];

		Array.Resize(ref key_, key_.Length - 1);
	}

	CommonStruct.keyinfo[] key_ = new CommonStruct.keyinfo[0];

};
/// <summary>
/// Message with a player array, one embedded ballinfo and a UInt32 counter, encoded as player
/// count, each player, the ball's fields, then the counter.
/// </summary>
public class SENDALLINFO : SpringCat.NET.Wave.IObjectBase
{
	public SENDALLINFO()
	{
	}
	/// <summary>
	/// The players copied in by MergeFrom are the source's own objects, since Array.Copy copies
	/// references, while the ball's values are copied into this instance's own ballinfo.
	/// </summary>
	public SENDALLINFO(SENDALLINFO from)
	{
		MergeFrom(from);
	}

	private static SpringCat.NET.Wave.TypeInfo SENDALLINFOTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0x667802f, "SENDALLINFO");
	public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
	{
		return SENDALLINFOTypeInfo_;
	}
	public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
	{
		return SENDALLINFO.StaticTypeInfo();
	}
	public SpringCat.NET.Wave.IObjectBase NewInstance()
	{
		return new SENDALLINFO();
	}
	public SpringCat.NET.Wave.IObjectBase Clone()
	{
		return new SENDALLINFO(this);
	}

	/// <summary>
	/// Clears the ball in place instead of replacing it, so a ballinfo handed in through SetBall is
	/// reset as well.
	/// </summary>
	public void Clear()
	{
		Array.Resize(ref player_, 0);

		ball_.Clear();

		synccount_ = 0;
	}
	public bool Initialized()
	{
		return true;
	}
	public int Size()
	{
		int size = 0;
		// 4 for the UInt32 player count, then each player, the ball and the counter, in the same
		// order Serialize writes them.
		size += 4;
		for (UInt32 i = 0; i != player_.Length; ++i)
			size += SpringCat.NET.Wave.Internal.Size(player_[i]);

		size += SpringCat.NET.Wave.Internal.Size(ball_);

		size += SpringCat.NET.Wave.Internal.Size(synccount_);

		return size;
	}
	public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
	{

		CopyFrom((SENDALLINFO)from);
	}
	public void CopyFrom(SENDALLINFO from)
	{
		if (from == this) return;
		Clear();
		MergeFrom(from);
	}
	public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
	{
		MergeFrom((SENDALLINFO)from);
	}
	/// <summary>
	/// Players are appended, not replaced. The ball's fields are copied into this message's own
	/// ballinfo.
	/// </summary>
	public void MergeFrom(SENDALLINFO from)
	{
		if (from == this) return;

		// Example: 1 existing player merged with 2 incoming gives 3, with the last two being the
		// source's objects.
		int index = player_.Length;
		Array.Resize(ref player_, index + from.player_.Length);
		Array.Copy(from.player_, 0, player_, index, from.player_.Length);


		ball_.MergeFrom(from.GetBall());



		// Unlike the players, the counter is overwritten with the source's value.
		SetSynccount(from.GetSynccount());

	}
	public bool Serialize(Stream stream)
	{
		BinaryWriter bw = new BinaryWriter(stream);

		UInt32 player_count = (UInt32)player_.Length;

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, player_count))
			return false;

		for (UInt32 i = 0; i < player_count; ++i)
		{
			if (player_[i].Serialize(stream) == false)
				return false;
		}

		// The ball has no count or presence marker; its fields follow the last player directly.
		if (ball_.Serialize(stream) == false)
			return false;

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, synccount_))
			return false;

		return true;
	}
	public bool Deserialize(Stream stream)
	{
		BinaryReader br = new BinaryReader(stream);

		UInt32 player_count = 0;

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref player_count))
			return false;

		// Same bound as in SENDINFO.Deserialize: the count must fit an int and, on a seekable
		// stream, must not exceed the remaining bytes.
		if (player_count > int.MaxValue || (stream.CanSeek && player_count > stream.Length - stream.Position))
			return false;

		Array.Resize(ref player_, (int)player_count);
		for (UInt32 i = 0; i < player_count; ++i)
		{
			CommonStruct.playerinfo msg = new CommonStruct.playerinfo();

			if (msg.Deserialize(stream) == false)
				return false;
			player_[i] = msg;
		}

		// Decodes into the existing ball object, which may be shared with another message through
		// SetBall.
		if (ball_.Deserialize(stream) == false)
			return false;

		// Read last, matching Serialize; if any earlier step failed, it keeps its previous value.
		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref synccount_))
			return false;

		return true;
	}

	public CommonStruct.playerinfo[] GetPlayer()
	{
		return player_;
	}
	public CommonStruct.playerinfo GetPlayer(int index)
	{
		return player_[index];
	}
	/// <summary>
	/// Reallocates the array one slot larger per call and appends the given reference.
	/// </summary>
	public void AddPlayer(CommonStruct.playerinfo player)
	{
		Array.Resize(ref player_, player_.Length + 1);
		player_[player_.Length - 1] = player;
	}
	/// <summary>
	/// Removes the first player that is the same object by reference and shifts the rest left; a
	/// player not present leaves the array unchanged.
	/// </summary>
	public void RemovePlayer(CommonStruct.playerinfo player)
	{
		int index = 0;
		for (; index < player_.Length; ++index)
		{
			if (player_[index] == player)
				break;
		}

		if (index == player_.Length)
			return;

		for (; index < player_.Length - 1; ++index)
			player_[index] = player_[index + 1];

		Array.Resize(ref player_, player_.Length - 1);
	}

	public CommonStruct.ballinfo GetBall()
	{
		return ball_;
	}
	/// <summary>
	/// Stores the reference, so this message and the caller then share one ballinfo; Clear,
	/// MergeFrom and Deserialize on this message all write into that shared object.
	/// </summary>
	public void SetBall(CommonStruct.ballinfo value)
	{
		ball_ = value;
	}

	public UInt32 GetSynccount()
	{
		return synccount_;
	}
	public void SetSynccount(UInt32 value)
	{
		synccount_ = value;
	}

	CommonStruct.playerinfo[] player_ = new CommonStruct.playerinfo[0];
	CommonStruct.ballinfo ball_ = new CommonStruct.ballinfo();
	UInt32 synccount_;

};
/// <summary>
/// Message carrying a single byte winner value.
/// </summary>
public class SetScore : SpringCat.NET.Wave.IObjectBase
{
	public SetScore()
	{
	}
	public SetScore(SetScore from)
	{
		MergeFrom(from);
	}

	private static SpringCat.NET.Wave.TypeInfo SetScoreTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0xc99a315, "SetScore");
	public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
	{
		return SetScoreTypeInfo_;
	}
	public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
	{
		return SetScore.StaticTypeInfo();
	}
	public SpringCat.NET.Wave.IObjectBase NewInstance()
	{
		return new SetScore();
	}
	public SpringCat.NET.Wave.IObjectBase Clone()
	{
		return new SetScore(this);
	}

	public void Clear()
	{
		winner_ = 0;
	}
	public bool Initialized()
	{
		return true;
	}
	public int Size()
	{
		int size = 0;

		size += SpringCat.NET.Wave.Internal.Size(winner_);

		return size;
	}
	public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
	{

		CopyFrom((SetScore)from);
	}
	public void CopyFrom(SetScore from)
	{
		if (from == this) return;
		Clear();
		MergeFrom(from);
	}
	public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
	{
		MergeFrom((SetScore)from);
	}
	public void MergeFrom(SetScore from)
	{
		if (from == this) return;

		SetWinner(from.GetWinner());

	}
	public bool Serialize(Stream stream)
	{
		BinaryWriter bw = new BinaryWriter(stream);

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, winner_))
			return false;

		return true;
	}
	public bool Deserialize(Stream stream)
	{
		BinaryReader br = new BinaryReader(stream);

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref winner_))
			return false;

		return true;
	}

	public byte GetWinner()
	{
		return winner_;
	}
	public void SetWinner(byte value)
	{
		winner_ = value;
	}

	byte winner_;

};


/// <summary>
/// Message of two byte scores, written and read as scoreone then scoretwo.
/// </summary>
public class ScoreInfo : SpringCat.NET.Wave.IObjectBase
{
	public ScoreInfo()
	{
	}
	public ScoreInfo(ScoreInfo from)
	{
		MergeFrom(from);
	}

	private static SpringCat.NET.Wave.TypeInfo ScoreInfoTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0x689bd6f, "ScoreInfo");
	public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
	{
		return ScoreInfoTypeInfo_;
	}
	public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
	{
		return ScoreInfo.StaticTypeInfo();
	}
	public SpringCat.NET.Wave.IObjectBase NewInstance()
	{
		return new ScoreInfo();
	}
	public SpringCat.NET.Wave.IObjectBase Clone()
	{
		return new ScoreInfo(this);
	}

	public void Clear()
	{
		scoreone_ = 0;
		scoretwo_ = 0;
	}
	public bool Initialized()
	{
		return true;
	}
	public int Size()
	{
		int size = 0;

		size += SpringCat.NET.Wave.Internal.Size(scoreone_);

		size += SpringCat.NET.Wave.Internal.Size(scoretwo_);

		return size;
	}
	public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
	{

		CopyFrom((ScoreInfo)from);
	}
	public void CopyFrom(ScoreInfo from)
	{
		if (from == this) return;
		Clear();
		MergeFrom(from);
	}
	public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
	{
		MergeFrom((ScoreInfo)from);
	}
	public void MergeFrom(ScoreInfo from)
	{
		if (from == this) return;

		SetScoreone(from.GetScoreone());

		SetScoretwo(from.GetScoretwo());

	}
	public bool Serialize(Stream stream)
	{
		BinaryWriter bw = new BinaryWriter(stream);

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, scoreone_))
			return false;

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, scoretwo_))
			return false;

		return true;
	}
	public bool Deserialize(Stream stream)
	{
		BinaryReader br = new BinaryReader(stream);

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref scoreone_))
			return false;

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref scoretwo_))
			return false;

		return true;
	}

	public byte GetScoreone()
	{
		return scoreone_;
	}
	public void SetScoreone(byte value)
	{
		scoreone_ = value;
	}
	public byte GetScoretwo()
	{
		return scoretwo_;
	}
	public void SetScoretwo(byte value)
	{
		scoretwo_ = value;
	}

	byte scoreone_;
	byte scoretwo_;

};

/// <summary>
/// Message carrying one int frame value, decoded by Protocol.On_PlayReady.
/// </summary>
public class PlayReady : SpringCat.NET.Wave.IObjectBase
{
	public PlayReady()
	{
	}
	public PlayReady(PlayReady from)
	{
		MergeFrom(from);
	}

	private static SpringCat.NET.Wave.TypeInfo PlayReadyTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(0x8e8e099, "PlayReady");
	public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo()
	{
		return PlayReadyTypeInfo_;
	}
	public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo()
	{
		return PlayReady.StaticTypeInfo();
	}
	public SpringCat.NET.Wave.IObjectBase NewInstance()
	{
		return new PlayReady();
	}
	public SpringCat.NET.Wave.IObjectBase Clone()
	{
		return new PlayReady(this);
	}

	public void Clear()
	{
		frame_ = 0;
	}
	public bool Initialized()
	{
		return true;
	}
	public int Size()
	{
		int size = 0;

		size += SpringCat.NET.Wave.Internal.Size(frame_);

		return size;
	}
	public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
	{

		CopyFrom((PlayReady)from);
	}
	public void CopyFrom(PlayReady from)
	{
		if (from == this) return;
		Clear();
		MergeFrom(from);
	}
	public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
	{
		MergeFrom((PlayReady)from);
	}
	public void MergeFrom(PlayReady from)
	{
		if (from == this) return;

		SetFrame(from.GetFrame());

	}
	public bool Serialize(Stream stream)
	{
		BinaryWriter bw = new BinaryWriter(stream);

		if (false == SpringCat.NET.Wave.Internal.Serialize(bw, frame_))
			return false;

		return true;
	}
	public bool Deserialize(Stream stream)
	{
		BinaryReader br = new BinaryReader(stream);

		if (false == SpringCat.NET.Wave.Internal.Deserialize(br, ref frame_))
			return false;

		return true;
	}

	public int GetFrame()
	{
		return frame_;
	}
	public void SetFrame(int value)
	{
		frame_ = value;
	}

	int frame_;

};
