/*
 * Defines message classes that each hold a few typed fields and implement the SpringCat Wave
 * IObjectBase contract. In every class, Clear resets the fields, MergeFrom pulls values from
 * another instance of the same class, CopyFrom is Clear followed by MergeFrom, and both the copy
 * constructor and Clone go through MergeFrom. Serialize writes the fields to a stream in
 * declaration order through the Wave Internal helpers, and Deserialize reads them back in that
 * same order, so Size, Serialize and Deserialize must always list the fields identically. Enum
 * fields are cast to int and counted as 4 bytes, and byte arrays are counted as 4 bytes plus their
 * length. Each class keeps one static TypeInfo pairing a numeric id with its full name, which both
 * StaticTypeInfo and RuntimeTypeInfo return.
 */
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds one VERSION value, which goes on the wire as a single int.
	/// </summary>
	public class c2s_Version :SpringCat.NET.Wave.IObjectBase{
		//field
		private VERSION number_;

		//constructor
		public c2s_Version() {
		}

		/// <summary>
		/// Starts from default fields and merges from the source, so the new object equals from; a
		/// null from throws when MergeFrom calls its getter.
		/// </summary>
		public c2s_Version(c2s_Version from) {
			MergeFrom(from);
		}

		/// <summary>
		/// Every instance of this class shares this one TypeInfo object.
		/// </summary>
		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return c2s_VersionTypeInfo_;
		}

		/// <summary>
		/// Instance form of StaticTypeInfo, so code holding only an IObjectBase can learn the
		/// concrete message type.
		/// </summary>
		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		/// <summary>
		/// Gives an empty object of the same class, for callers that need a fresh instance of an
		/// IObjectBase's runtime type.
		/// </summary>
		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new c2s_Version();
		}

		/// <summary>
		/// The only field is an enum value, so the copy made through the copy constructor shares
		/// nothing with this object.
		/// </summary>
		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new c2s_Version(this);
		}

		public void Clear() {
			// Zero cast to VERSION is also the value a newly constructed instance starts with, so
			// Clear and construction agree.
			number_ = (VERSION)0;
		}

		public bool Initialized() {
			// No field is required, so every instance reports itself complete.
			return true;
		}

		public int Size() {
			int size = 0;
			// The enum is sent as an int, so the size is a fixed 4 bytes whatever its value.
			size += 4;  //number
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			// Downcasts and forwards; passing a different message class throws
			// InvalidCastException.
			CopyFrom((c2s_Version)from);
		}

		public void CopyFrom(c2s_Version from) {
			// Without this guard, Clear would reset the source before it is read, and the object
			// would end up cleared instead of unchanged.
			if(from == this)
				return;
			Clear();
			// Clearing before merging makes CopyFrom a full replacement rather than an overlay.
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((c2s_Version)from);
		}

		public void MergeFrom(c2s_Version from) {
			if(from == this)
				return;
			// With a single scalar field, merging is just an overwrite.
			SetNumber(from.GetNumber());
		}

		public bool Serialize(System.IO.Stream stream) {
			// A new writer wraps the caller's stream on each call and is never disposed, so the
			// stream stays open for whatever is written next.
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// Converting to the underlying int lets the Wave helper write it as a plain integer.
			int tmp_number = (int)number_;//enum
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_number))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			// Fields must be read in the exact order Serialize wrote them.
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_number = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_number))
				return false;
			// Any int read is accepted, because casting to an enum does not check that the value
			// names a defined VERSION member.
			number_ = (VERSION)tmp_number;
			return true;
		}
	
		//field method
		public VERSION GetNumber() {
			return number_;
		}

		public void SetNumber(VERSION value) {
			number_ = value;
		}


        /// <summary>
        /// A static field initializer runs before the field is first read, so StaticTypeInfo cannot
        /// observe it unset.
        /// </summary>
        static private SpringCat.NET.Wave.TypeInfo c2s_VersionTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(90785022U, "EVENODD_PACKET.c2s_Version");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds one RESULT value, written as a single int.
	/// </summary>
	public class s2c_Version :SpringCat.NET.Wave.IObjectBase{
		//field
		private RESULT result_;

		//constructor
		public s2c_Version() {
		}

		public s2c_Version(s2c_Version from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return s2c_VersionTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new s2c_Version();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new s2c_Version(this);
		}

		public void Clear() {
			// Clear sets RESULT.SUCCESS, while a new instance holds the default (RESULT)0, so the
			// two states match only if SUCCESS is zero.
			result_ = RESULT.SUCCESS;
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			// The RESULT enum is counted as a fixed 4-byte int.
			size += 4;  //result
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((s2c_Version)from);
		}

		public void CopyFrom(s2c_Version from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((s2c_Version)from);
		}

		public void MergeFrom(s2c_Version from) {
			if(from == this)
				return;
			// A single scalar field, so the merge simply overwrites it.
			SetResult(from.GetResult());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// The enum is converted to int before writing, and Deserialize reverses this cast.
			int tmp_result = (int)result_;//enum
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_result))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_result = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_result))
				return false;
			// No range check is made; an unknown number becomes an undefined RESULT value rather
			// than a failure.
			result_ = (RESULT)tmp_result;
			return true;
		}
	
		//field method
		public RESULT GetResult() {
			return result_;
		}

		public void SetResult(RESULT value) {
			result_ = value;
		}


        static private SpringCat.NET.Wave.TypeInfo s2c_VersionTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(91837694U, "EVENODD_PACKET.s2c_Version");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Carries a nickname, a user id and a password byte array, in that wire order.
	/// </summary>
	public class c2s_RequestMemberJoin :SpringCat.NET.Wave.IObjectBase{
		//field
		private string nickname_ = "";
		/// <summary>
		/// An empty string, not null, so SizeUnicodeString and SerializeUnicodeString get a value
		/// even if no setter is called.
		/// </summary>
		private string userid_ = "";
		/// <summary>
		/// Starts as an empty array, so Size, Serialize and MergeFrom can read its Length on a
		/// fresh object.
		/// </summary>
		private byte[] pwd_ = new byte[0];

		//constructor
		public c2s_RequestMemberJoin() {
		}

		/// <summary>
		/// Because pwd_ starts empty, the append in MergeFrom produces an exact copy of the source
		/// bytes in a separate array.
		/// </summary>
		public c2s_RequestMemberJoin(c2s_RequestMemberJoin from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return c2s_RequestMemberJoinTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new c2s_RequestMemberJoin();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new c2s_RequestMemberJoin(this);
		}

		public void Clear() {
			nickname_ = "";
			userid_ = "";
			// When pwd_ is not empty, resizing to zero swaps in a new empty array, so an array
			// handed out earlier by GetPwd keeps its bytes.
			System.Array.Resize<byte>(ref pwd_, 0);
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(nickname_);  //nickname
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(userid_);  //userid
			// Four bytes are counted ahead of the password bytes: a 16-byte pwd_ adds 4 here and
			// 16 on the next line, 20 in all.
			size += 4;  //pwd
			size += pwd_.Length;
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((c2s_RequestMemberJoin)from);
		}

		public void CopyFrom(c2s_RequestMemberJoin from) {
			if(from == this)
				return;
			Clear();
			// Clearing first matters here, because MergeFrom appends pwd_, and without it the old
			// bytes would stay in front of the copied ones.
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((c2s_RequestMemberJoin)from);
		}

		public void MergeFrom(c2s_RequestMemberJoin from) {
			// This guard also stops a self-merge from appending pwd_ onto itself and doubling it.
			if(from == this)
				return;
			// Strings are replaced, and since strings are immutable, sharing the reference keeps
			// the two objects independent.
			SetNickname(from.GetNickname());
			SetUserid(from.GetUserid());
			{int count = pwd_.Length;
			System.Array.Resize<byte>(ref pwd_, count + from.pwd_.Length);
			System.Array.Copy(from.pwd_, 0, pwd_, count, from.pwd_.Length);}
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// The write order here (nickname, userid, pwd) must match Deserialize and Size; a
			// false return can leave the earlier fields already written to the stream.
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, nickname_))
				return false;
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, userid_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, pwd_))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			// Fields are overwritten as they are read, so a failure partway leaves the earlier
			// ones updated and the later ones unchanged.
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref nickname_))
				return false;
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref userid_))
				return false;
			// The array is passed by ref, so the helper may put a different array into pwd_.
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref pwd_))
				return false;
			return true;
		}
	
		//field method
		public string GetNickname() {
			return nickname_;
		}

		public void SetNickname(string value) {
			nickname_ = value;
		}

		public string GetUserid() {
			return userid_;
		}

		public void SetUserid(string value) {
			userid_ = value;
		}

		/// <summary>
		/// Returns the internal array itself, so writes through it change the message.
		/// </summary>
		public byte[] GetPwd() {
			return pwd_;
		}

		/// <summary>
		/// An index outside 0 to Length-1 throws IndexOutOfRangeException.
		/// </summary>
		public byte GetPwd(int index) {
			return pwd_[index];
		}

		/// <summary>
		/// Changes an existing byte only and cannot grow the array; AddPwd does that.
		/// </summary>
		public void SetPwd(int index, byte value) {
			pwd_[index] = value;
		}

		/// <summary>
		/// Stores the caller's array without copying it, so later changes by the caller show up in
		/// this message.
		/// </summary>
		public void SetPwd(byte[] value) {
			pwd_ = value;
		}

		/// <summary>
		/// Each call allocates a new array one longer and copies the old bytes into it, so adding n
		/// bytes one at a time copies on the order of n squared bytes in total.
		/// </summary>
		public void AddPwd(byte value) {
			System.Array.Resize<byte>(ref pwd_, pwd_.Length+1);
			pwd_[pwd_.Length-1] = value;
		}


        static private SpringCat.NET.Wave.TypeInfo c2s_RequestMemberJoinTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(147677614U, "EVENODD_PACKET.c2s_RequestMemberJoin");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds one RESULT with the same layout as s2c_NotifyMemberJoin_RESULT, so the two differ only
	/// in class and TypeInfo.
	/// </summary>
	public class s2c_NotifyMemberJoin_ACK :SpringCat.NET.Wave.IObjectBase{
		//field
		private RESULT success_;

		//constructor
		public s2c_NotifyMemberJoin_ACK() {
		}

		public s2c_NotifyMemberJoin_ACK(s2c_NotifyMemberJoin_ACK from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return s2c_NotifyMemberJoin_ACKTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new s2c_NotifyMemberJoin_ACK();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new s2c_NotifyMemberJoin_ACK(this);
		}

		public void Clear() {
			// Clear resets to RESULT.SUCCESS, which a fresh instance matches only if SUCCESS is
			// zero.
			success_ = RESULT.SUCCESS;
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			// The enum is counted as a 4-byte int.
			size += 4;  //success
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((s2c_NotifyMemberJoin_ACK)from);
		}

		public void CopyFrom(s2c_NotifyMemberJoin_ACK from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((s2c_NotifyMemberJoin_ACK)from);
		}

		public void MergeFrom(s2c_NotifyMemberJoin_ACK from) {
			if(from == this)
				return;
			// The single field is overwritten.
			SetSuccess(from.GetSuccess());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			int tmp_success = (int)success_;//enum
			// The int form of the enum is what goes on the wire.
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_success))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_success = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_success))
				return false;
			// Any int is accepted and cast without validation.
			success_ = (RESULT)tmp_success;
			return true;
		}
	
		//field method
		public RESULT GetSuccess() {
			return success_;
		}

		public void SetSuccess(RESULT value) {
			success_ = value;
		}


        static private SpringCat.NET.Wave.TypeInfo s2c_NotifyMemberJoin_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(41543323U, "EVENODD_PACKET.s2c_NotifyMemberJoin_ACK");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds one RESULT with the same layout as the ACK message above.
	/// </summary>
	public class s2c_NotifyMemberJoin_RESULT :SpringCat.NET.Wave.IObjectBase{
		//field
		private RESULT success_;

		//constructor
		public s2c_NotifyMemberJoin_RESULT() {
		}

		public s2c_NotifyMemberJoin_RESULT(s2c_NotifyMemberJoin_RESULT from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return s2c_NotifyMemberJoin_RESULTTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new s2c_NotifyMemberJoin_RESULT();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new s2c_NotifyMemberJoin_RESULT(this);
		}

		public void Clear() {
			// Same reset value as the ACK message, RESULT.SUCCESS.
			success_ = RESULT.SUCCESS;
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			// The enum is counted as a fixed 4 bytes.
			size += 4;  //success
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((s2c_NotifyMemberJoin_RESULT)from);
		}

		public void CopyFrom(s2c_NotifyMemberJoin_RESULT from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((s2c_NotifyMemberJoin_RESULT)from);
		}

		public void MergeFrom(s2c_NotifyMemberJoin_RESULT from) {
			if(from == this)
				return;
			SetSuccess(from.GetSuccess());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			int tmp_success = (int)success_;//enum
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_success))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_success = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_success))
				return false;
			// The cast keeps out-of-range numbers as undefined RESULT values.
			success_ = (RESULT)tmp_success;
			return true;
		}
	
		//field method
		public RESULT GetSuccess() {
			return success_;
		}

		public void SetSuccess(RESULT value) {
			success_ = value;
		}


        static private SpringCat.NET.Wave.TypeInfo s2c_NotifyMemberJoin_RESULTTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(156544900U, "EVENODD_PACKET.s2c_NotifyMemberJoin_RESULT");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds only a user id string.
	/// </summary>
	public class c2s_RequestGuestLogin :SpringCat.NET.Wave.IObjectBase{
		//field
		private string userid_ = "";

		//constructor
		public c2s_RequestGuestLogin() {
		}

		public c2s_RequestGuestLogin(c2s_RequestGuestLogin from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return c2s_RequestGuestLoginTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new c2s_RequestGuestLogin();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new c2s_RequestGuestLogin(this);
		}

		public void Clear() {
			// Resets to an empty string rather than null, matching the initial value.
			userid_ = "";
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			// The string's byte count comes from the Wave helper, so it depends on the text.
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(userid_);  //userid
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((c2s_RequestGuestLogin)from);
		}

		public void CopyFrom(c2s_RequestGuestLogin from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((c2s_RequestGuestLogin)from);
		}

		public void MergeFrom(c2s_RequestGuestLogin from) {
			if(from == this)
				return;
			// Overwrites the user id; the string reference is shared, which is fine because
			// strings are immutable.
			SetUserid(from.GetUserid());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// The only field, so a failure here leaves nothing else written.
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, userid_))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			// On failure, the object keeps whatever userid_ held before.
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref userid_))
				return false;
			return true;
		}
	
		//field method
		public string GetUserid() {
			return userid_;
		}

		public void SetUserid(string value) {
			userid_ = value;
		}


        static private SpringCat.NET.Wave.TypeInfo c2s_RequestGuestLoginTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(178052702U, "EVENODD_PACKET.c2s_RequestGuestLogin");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Like the member-join message without the nickname: a user id followed by password bytes.
	/// </summary>
	public class c2s_RequestMemberLogin :SpringCat.NET.Wave.IObjectBase{
		//field
		private string userid_ = "";
		/// <summary>
		/// Starts as an empty array, so Length can be read before any setter is called.
		/// </summary>
		private byte[] pwd_ = new byte[0];

		//constructor
		public c2s_RequestMemberLogin() {
		}

		public c2s_RequestMemberLogin(c2s_RequestMemberLogin from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return c2s_RequestMemberLoginTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new c2s_RequestMemberLogin();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new c2s_RequestMemberLogin(this);
		}

		public void Clear() {
			userid_ = "";
			// Swaps in an empty array when pwd_ is not empty, and leaves a previously returned
			// array untouched.
			System.Array.Resize<byte>(ref pwd_, 0);
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(userid_);  //userid
			// This line and the next add 4 plus the byte count, so an 8-byte password adds 12.
			size += 4;  //pwd
			size += pwd_.Length;
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((c2s_RequestMemberLogin)from);
		}

		public void CopyFrom(c2s_RequestMemberLogin from) {
			if(from == this)
				return;
			Clear();
			// Clearing first turns the appending merge of pwd_ into a replacement.
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((c2s_RequestMemberLogin)from);
		}

		public void MergeFrom(c2s_RequestMemberLogin from) {
			// Also keeps a self-merge from doubling pwd_.
			if(from == this)
				return;
			SetUserid(from.GetUserid());
			{int count = pwd_.Length;
			// Appends rather than replaces: 2 existing bytes plus 4 from the source give 6, with
			// the source bytes at indexes 2 to 5.
			System.Array.Resize<byte>(ref pwd_, count + from.pwd_.Length);
			System.Array.Copy(from.pwd_, 0, pwd_, count, from.pwd_.Length);}
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// The user id is written before pwd, and Deserialize and Size follow the same order.
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, userid_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, pwd_))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref userid_))
				return false;
			// Reached only if the user id was read, so a failure here leaves the new user id with
			// the old password.
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref pwd_))
				return false;
			return true;
		}
	
		//field method
		public string GetUserid() {
			return userid_;
		}

		public void SetUserid(string value) {
			userid_ = value;
		}

		/// <summary>
		/// Returns the live internal array, not a copy.
		/// </summary>
		public byte[] GetPwd() {
			return pwd_;
		}

		public byte GetPwd(int index) {
			return pwd_[index];
		}

		public void SetPwd(int index, byte value) {
			pwd_[index] = value;
		}

		/// <summary>
		/// Keeps the caller's array by reference.
		/// </summary>
		public void SetPwd(byte[] value) {
			pwd_ = value;
		}

		/// <summary>
		/// Reallocates on every call, growing the array by exactly one byte.
		/// </summary>
		public void AddPwd(byte value) {
			System.Array.Resize<byte>(ref pwd_, pwd_.Length+1);
			pwd_[pwd_.Length-1] = value;
		}


        static private SpringCat.NET.Wave.TypeInfo c2s_RequestMemberLoginTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(215488638U, "EVENODD_PACKET.c2s_RequestMemberLogin");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Holds one RESULT, with the same layout as the member-join ACK and RESULT messages.
	/// </summary>
	public class s2c_NotifyMemberLogin_ACK :SpringCat.NET.Wave.IObjectBase{
		//field
		private RESULT success_;

		//constructor
		public s2c_NotifyMemberLogin_ACK() {
		}

		public s2c_NotifyMemberLogin_ACK(s2c_NotifyMemberLogin_ACK from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return s2c_NotifyMemberLogin_ACKTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new s2c_NotifyMemberLogin_ACK();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new s2c_NotifyMemberLogin_ACK(this);
		}

		public void Clear() {
			// Resets to RESULT.SUCCESS.
			success_ = RESULT.SUCCESS;
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			// A fixed 4 bytes for the int form of the enum.
			size += 4;  //success
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((s2c_NotifyMemberLogin_ACK)from);
		}

		public void CopyFrom(s2c_NotifyMemberLogin_ACK from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((s2c_NotifyMemberLogin_ACK)from);
		}

		public void MergeFrom(s2c_NotifyMemberLogin_ACK from) {
			if(from == this)
				return;
			SetSuccess(from.GetSuccess());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			int tmp_success = (int)success_;//enum
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_success))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_success = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_success))
				return false;
			// The read int is cast without checking that it is a defined RESULT member.
			success_ = (RESULT)tmp_success;
			return true;
		}
	
		//field method
		public RESULT GetSuccess() {
			return success_;
		}

		public void SetSuccess(RESULT value) {
			success_ = value;
		}


        static private SpringCat.NET.Wave.TypeInfo s2c_NotifyMemberLogin_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(73364827U, "EVENODD_PACKET.s2c_NotifyMemberLogin_ACK");
	}
}
namespace EVENODD_PACKET {
	/// <summary>
	/// Carries a RESULT, an anonymous flag, two strings and four int counters, written in that
	/// order.
	/// </summary>
	public class s2c_NotifyMemberLogin_RESULT :SpringCat.NET.Wave.IObjectBase{
		//field
		private RESULT success_;
		private bool anonymous_;
		private string userNickname_ = "";
		private string userUserid_ = "";
		/// <summary>
		/// This and the other int counters default to zero, the same value Clear sets.
		/// </summary>
		private int userPoint_;
		private int userWin_;
		private int userLose_;
		private int userDisconn_;

		//constructor
		public s2c_NotifyMemberLogin_RESULT() {
		}

		public s2c_NotifyMemberLogin_RESULT(s2c_NotifyMemberLogin_RESULT from) {
			MergeFrom(from);
		}

		static public SpringCat.NET.Wave.TypeInfo StaticTypeInfo() {
			return s2c_NotifyMemberLogin_RESULTTypeInfo_;
		}

		public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() {
			return StaticTypeInfo();
		}

		public SpringCat.NET.Wave.IObjectBase NewInstance() {
			return new s2c_NotifyMemberLogin_RESULT();
		}

		public SpringCat.NET.Wave.IObjectBase Clone() {
			return new s2c_NotifyMemberLogin_RESULT(this);
		}

		public void Clear() {
			// Every field returns to the value it had at construction, except success_, which
			// matches only if SUCCESS is zero.
			success_ = RESULT.SUCCESS;
			anonymous_ = false;
			userNickname_ = "";
			userUserid_ = "";
			userPoint_ = 0;
			userWin_ = 0;
			userLose_ = 0;
			userDisconn_ = 0;
		}

		public bool Initialized() {
			return true;
		}

		public int Size() {
			int size = 0;
			size += 4;  //success
			// The bool and the ints are sized through Internal.Size, so their byte counts come
			// from the Wave library rather than fixed constants here.
			size += SpringCat.NET.Wave.Internal.Size(anonymous_);  //anonymous
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(userNickname_);  //userNickname
			size += SpringCat.NET.Wave.Internal.SizeUnicodeString(userUserid_);  //userUserid
			size += SpringCat.NET.Wave.Internal.Size(userPoint_);  //userPoint
			size += SpringCat.NET.Wave.Internal.Size(userWin_);  //userWin
			size += SpringCat.NET.Wave.Internal.Size(userLose_);  //userLose
			size += SpringCat.NET.Wave.Internal.Size(userDisconn_);  //userDisconn
			return size;
		}

		public void CopyFrom(SpringCat.NET.Wave.IObjectBase from) {
			CopyFrom((s2c_NotifyMemberLogin_RESULT)from);
		}

		public void CopyFrom(s2c_NotifyMemberLogin_RESULT from) {
			if(from == this)
				return;
			Clear();
			MergeFrom(from);
		}

		public void MergeFrom(SpringCat.NET.Wave.IObjectBase from) {
			MergeFrom((s2c_NotifyMemberLogin_RESULT)from);
		}

		public void MergeFrom(s2c_NotifyMemberLogin_RESULT from) {
			if(from == this)
				return;
			// All eight fields are scalars or strings, so the merge is a plain overwrite of each
			// one with nothing appended.
			SetSuccess(from.GetSuccess());
			SetAnonymous(from.GetAnonymous());
			SetUserNickname(from.GetUserNickname());
			SetUserUserid(from.GetUserUserid());
			SetUserPoint(from.GetUserPoint());
			SetUserWin(from.GetUserWin());
			SetUserLose(from.GetUserLose());
			SetUserDisconn(from.GetUserDisconn());
		}

		public bool Serialize(System.IO.Stream stream) {
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			// success goes first as an int, and userDisconn goes last; Deserialize depends on this
			// exact sequence.
			int tmp_success = (int)success_;//enum
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, tmp_success))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, anonymous_))
				return false;
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, userNickname_))
				return false;
			if(!SpringCat.NET.Wave.Internal.SerializeUnicodeString(writer, userUserid_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, userPoint_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, userWin_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, userLose_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Serialize(writer, userDisconn_))
				return false;
			return true;
		}
	
		public bool Deserialize(System.IO.Stream stream) {
			System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);
			int tmp_success = 0;//enum
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref tmp_success))
				return false;
			// success_ is assigned as soon as it is read, so a later failure still leaves the new
			// result in place alongside the old values of the remaining fields.
			success_ = (RESULT)tmp_success;
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref anonymous_))
				return false;
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref userNickname_))
				return false;
			if(!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(reader, ref userUserid_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref userPoint_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref userWin_))
				return false;
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref userLose_))
				return false;
			// Only when all eight reads succeed does the method report true.
			if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref userDisconn_))
				return false;
			return true;
		}
	
		//field method
		public RESULT GetSuccess() {
			return success_;
		}

		public void SetSuccess(RESULT value) {
			success_ = value;
		}

		public bool GetAnonymous() {
			return anonymous_;
		}

		public void SetAnonymous(bool value) {
			anonymous_ = value;
		}

		public string GetUserNickname() {
			return userNickname_;
		}

		public void SetUserNickname(string value) {
			userNickname_ = value;
		}

		public string GetUserUserid() {
			return userUserid_;
		}

		public void SetUserUserid(string value) {
			userUserid_ = value;
		}

		public int GetUserPoint() {
			return userPoint_;
		}

		public void SetUserPoint(int value) {
			userPoint_ = value;
		}

		public int GetUserWin() {
			return userWin_;
		}

		public void SetUserWin(int value) {
			userWin_ = value;
		}

		public int GetUserLose() {
			return userLose_;
		}

		public void SetUserLose(int value) {
			userLose_ = value;
		}

		public int GetUserDisconn() {
			return userDisconn_;
		}

		public void SetUserDisconn(int value) {
			userDisconn_ = value;
		}


        /// <summary>
        /// The initializer runs before first use of this static field, so every accessor sees the
        /// same TypeInfo object.
        /// </summary>
        static private SpringCat.NET.Wave.TypeInfo s2c_NotifyMemberLogin_RESULTTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(6868452U, "EVENODD_PACKET.s2c_NotifyMemberLogin_RESULT");
	}
}
