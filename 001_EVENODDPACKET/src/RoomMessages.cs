namespace EVENODD_PACKET {
  /// <summary>
  /// Client-to-server message that carries a single master flag and implements the IObjectBase
  /// contract: construction, copying, sizing and binary round-tripping.
  /// </summary>
  public class c2s_RequestRoomEnter : SpringCat.NET.Wave.IObjectBase {

      public c2s_RequestRoomEnter() {}
      /// <summary>
      /// Copy constructor: the new object starts with its field defaults and MergeFrom overwrites
      /// them. Clear is not needed because nothing has been set yet.
      /// </summary>
      public c2s_RequestRoomEnter(c2s_RequestRoomEnter from) { MergeFrom(from); }

    /// <summary>
    /// One TypeInfo object per class, held in a static field, so every instance reports the same
    /// identity.
    /// </summary>
    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return c2s_RequestRoomEnterTypeInfo_; }
    /// <summary>
    /// Returns the same object as StaticTypeInfo, so a lookup made through an instance matches a
    /// lookup made through the type.
    /// </summary>
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    /// <summary>
    /// Gives an empty instance with default fields, unlike Clone, which carries over the current
    /// values.
    /// </summary>
    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new c2s_RequestRoomEnter(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new c2s_RequestRoomEnter(this); }

    /// <summary>
    /// Resets to false, the same value a freshly constructed instance holds.
    /// </summary>
    public void Clear() {
      isMaster_ = (false);
    }

    /// <summary>
    /// No field here is required, so this returns true in every state.
    /// </summary>
    public bool Initialized() {
      return true;
    }

    /// <summary>
    /// Size adds up the same field list that Serialize writes and Deserialize reads. A field added
    /// to the class has to be added to Size, Serialize, Deserialize, Clear and MergeFrom together,
    /// or the counts and byte layout drift apart.
    /// </summary>
    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(isMaster_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      // The cast throws InvalidCastException for any other message type. A null passes the cast
      // and fails later, when its getter is called.
      CopyFrom((c2s_RequestRoomEnter)from);
    }

    public void CopyFrom(c2s_RequestRoomEnter from) {
      // Without this check, Clear would reset this object's own fields and MergeFrom would then
      // copy those reset values back, so the data would be lost.
      if (from == this) return;

      // Clear runs before any read from the source. If from is null, this object is already
      // cleared when MergeFrom throws NullReferenceException.
      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((c2s_RequestRoomEnter)from);
    }

    public void MergeFrom(c2s_RequestRoomEnter from) {
      // Merging an object into itself changes nothing, so the method returns at once.
      if (from == this) return;


      // The value is overwritten, not combined, so after MergeFrom the flag always equals the
      // source's flag.
      SetIsMaster(from.GetIsMaster());
    }

    public bool Serialize(System.IO.Stream stream) {
        // The writer wraps the caller's stream and is never disposed, so the stream is left open
        // for further writes after this message.
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // Stops at the first field that fails to write and reports false. Bytes already written stay
      // in the stream.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, isMaster_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // Reads straight into the field through ref, so a successful read replaces the current value
      // in place.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref isMaster_)) return false;
      return true;
    }

        public bool GetIsMaster() { return isMaster_; }
        public void SetIsMaster(bool value) { isMaster_ = value; }

    /// <summary>
    /// Pairs a numeric identifier with the full type name. It is built once, when the class is
    /// first used.
    /// </summary>
    static SpringCat.NET.Wave.TypeInfo c2s_RequestRoomEnterTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(68998434, "EVENODD_PACKET.c2s_RequestRoomEnter" );
      private bool isMaster_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client reply to a room-enter request, carrying a RESULT code and the master flag.
  /// </summary>
  public class s2c_NotifyRoomEnter_ACK : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyRoomEnter_ACK() {}
      public s2c_NotifyRoomEnter_ACK(s2c_NotifyRoomEnter_ACK from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyRoomEnter_ACKTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyRoomEnter_ACK(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyRoomEnter_ACK(this); }

    public void Clear() {
      // Clear sets RESULT.SUCCESS, while a freshly constructed instance holds the enum's zero
      // value. The two states match only if SUCCESS is the zero member.
      success_ = RESULT.SUCCESS;
      isMaster_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      // The literal 4 counts the RESULT field, which Serialize writes as a 32-bit int. If that
      // wire form changes, this number has to change with it.
      __Total_Size__ += 4;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(isMaster_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyRoomEnter_ACK)from);
    }

    public void CopyFrom(s2c_NotifyRoomEnter_ACK from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyRoomEnter_ACK)from);
    }

    /// <summary>
    /// Copies both the result code and the flag, so CopyFrom and the copy constructor produce a
    /// full duplicate.
    /// </summary>
    public void MergeFrom(s2c_NotifyRoomEnter_ACK from) {
      if (from == this) return;

      SetSuccess(from.GetSuccess());

      SetIsMaster(from.GetIsMaster());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // The enum is turned into its numeric value before writing. The stream carries only the
      // number, so renumbering RESULT members changes what existing bytes mean.
      int success_as_int = (int)success_; if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_as_int)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, isMaster_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // The value is read into a temporary int and assigned only after the read succeeds, so a
      // failed read leaves success_ as it was. The cast accepts any int, including values that
      // match no named RESULT member.
      int success_as_int = 0; if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_as_int)) return false; success_ = (RESULT)success_as_int;
      // If this read fails, success_ has already taken the new value while isMaster_ keeps its old
      // one.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref isMaster_)) return false;
      return true;
    }

        public RESULT GetSuccess() { return success_; }
        public void SetSuccess(RESULT value) { success_ = value; }
        public bool GetIsMaster() { return isMaster_; }
        public void SetIsMaster(bool value) { isMaster_ = value; }

    static SpringCat.NET.Wave.TypeInfo s2c_NotifyRoomEnter_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(224927275, "EVENODD_PACKET.s2c_NotifyRoomEnter_ACK" );
      private RESULT success_;
      private bool isMaster_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client room-entry result with nine fields: a success flag, a message, a dealer flag,
  /// and the opponent's nickname, user id, points, wins, losses and disconnect count.
  /// </summary>
  public class s2c_NotifyRoomEnter_RESULT : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyRoomEnter_RESULT() {}
      public s2c_NotifyRoomEnter_RESULT(s2c_NotifyRoomEnter_RESULT from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyRoomEnter_RESULTTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyRoomEnter_RESULT(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyRoomEnter_RESULT(this); }

    public void Clear() {
      success_ = (false);
      // The strings reset to "", matching the field initializers, so a cleared instance and a new
      // one agree field by field.
      msg_ = ("");
      isDealer_ = (false);
      oppNickname_ = ("");
      oppUserid_ = ("");
      oppPoint_ = 0;
      oppWin_ = 0;
      oppLose_ = 0;
      oppDisconn_ = 0;
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(success_);
      // String sizes depend on content, so Size changes whenever msg_, oppNickname_ or oppUserid_
      // change. It reflects the values held at the moment it is called.
      __Total_Size__ += SpringCat.NET.Wave.Internal.SizeUnicodeString(msg_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(isDealer_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.SizeUnicodeString(oppNickname_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.SizeUnicodeString(oppUserid_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(oppPoint_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(oppWin_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(oppLose_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(oppDisconn_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyRoomEnter_RESULT)from);
    }

    public void CopyFrom(s2c_NotifyRoomEnter_RESULT from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyRoomEnter_RESULT)from);
    }

    /// <summary>
    /// Each field is set independently, so the order of these calls does not matter. Only the order
    /// in Serialize and Deserialize has to stay fixed.
    /// </summary>
    public void MergeFrom(s2c_NotifyRoomEnter_RESULT from) {
      if (from == this) return;

      SetSuccess(from.GetSuccess());

      SetMsg(from.GetMsg());

      SetIsDealer(from.GetIsDealer());

      SetOppNickname(from.GetOppNickname());

      SetOppUserid(from.GetOppUserid());

      SetOppPoint(from.GetOppPoint());

      SetOppWin(from.GetOppWin());

      SetOppLose(from.GetOppLose());

      SetOppDisconn(from.GetOppDisconn());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // Wire order is: success, msg, isDealer, oppNickname, oppUserid, oppPoint, oppWin, oppLose,
      // oppDisconn. Deserialize reads the same sequence with no tags, so reordering or inserting a
      // field on one side misreads every field after it.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_)) return false;
      if (!SpringCat.NET.Wave.Internal.SerializeUnicodeString(OutputStream, msg_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, isDealer_)) return false;
      if (!SpringCat.NET.Wave.Internal.SerializeUnicodeString(OutputStream, oppNickname_)) return false;
      if (!SpringCat.NET.Wave.Internal.SerializeUnicodeString(OutputStream, oppUserid_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, oppPoint_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, oppWin_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, oppLose_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, oppDisconn_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // On failure, fields read earlier keep their new values and later ones keep their old
      // values. For example, if reading oppNickname_ fails, success_, msg_ and isDealer_ are
      // updated, while oppUserid_ through oppDisconn_ are unchanged.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_)) return false;
      if (!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(InputStream, ref msg_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref isDealer_)) return false;
      if (!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(InputStream, ref oppNickname_)) return false;
      if (!SpringCat.NET.Wave.Internal.DeserializeUnicodeString(InputStream, ref oppUserid_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref oppPoint_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref oppWin_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref oppLose_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref oppDisconn_)) return false;
      return true;
    }

        public bool GetSuccess() { return success_; }
        public void SetSuccess(bool value) { success_ = value; }
        public string GetMsg() { return msg_; }
        /// <summary>
        /// Setters store the value exactly as given. A null can replace the "" default here, and
        /// Clear is the way to restore "".
        /// </summary>
        public void SetMsg(string value) { msg_ = value; }
        public bool GetIsDealer() { return isDealer_; }
        public void SetIsDealer(bool value) { isDealer_ = value; }
        public string GetOppNickname() { return oppNickname_; }
        public void SetOppNickname(string value) { oppNickname_ = value; }
        public string GetOppUserid() { return oppUserid_; }
        public void SetOppUserid(string value) { oppUserid_ = value; }
        public int GetOppPoint() { return oppPoint_; }
        public void SetOppPoint(int value) { oppPoint_ = value; }
        public int GetOppWin() { return oppWin_; }
        public void SetOppWin(int value) { oppWin_ = value; }
        public int GetOppLose() { return oppLose_; }
        public void SetOppLose(int value) { oppLose_ = value; }
        public int GetOppDisconn() { return oppDisconn_; }
        public void SetOppDisconn(int value) { oppDisconn_ = value; }

    static SpringCat.NET.Wave.TypeInfo s2c_NotifyRoomEnter_RESULTTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(115302548, "EVENODD_PACKET.s2c_NotifyRoomEnter_RESULT" );
      private bool success_;
      /// <summary>
      /// Starting at "" means Size and Serialize see a non-null string on a new instance even if
      /// SetMsg is never called.
      /// </summary>
      private string msg_ = "";
      private bool isDealer_;
      private string oppNickname_ = "";
      private string oppUserid_ = "";
      private int oppPoint_;
      private int oppWin_;
      private int oppLose_;
      private int oppDisconn_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Client-to-server leave request with one boolean toggle field.
  /// </summary>
  public class c2s_RequestRoomLeave : SpringCat.NET.Wave.IObjectBase {

      public c2s_RequestRoomLeave() {}
      public c2s_RequestRoomLeave(c2s_RequestRoomLeave from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return c2s_RequestRoomLeaveTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new c2s_RequestRoomLeave(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new c2s_RequestRoomLeave(this); }

    public void Clear() {
      toggle_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(toggle_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((c2s_RequestRoomLeave)from);
    }

    public void CopyFrom(c2s_RequestRoomLeave from) {
      if (from == this) return;

      // Because MergeFrom sets every field, the object after CopyFrom equals the source. The Clear
      // before it does not change the outcome for a non-null source.
      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((c2s_RequestRoomLeave)from);
    }

    public void MergeFrom(c2s_RequestRoomLeave from) {
      if (from == this) return;


      SetToggle(from.GetToggle());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // The payload is this one bool, the same layout that c2s_RequestRoomCancel and
      // c2s_RequestGameReady write.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, toggle_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // Only toggle_ is read, so a stream holding any one of the single-bool messages above
      // decodes here without error.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref toggle_)) return false;
      return true;
    }

        public bool GetToggle() { return toggle_; }
        public void SetToggle(bool value) { toggle_ = value; }

    /// <summary>
    /// The identifier differs from those of the other single-bool messages, so the TypeInfo is what
    /// tells them apart; their payloads do not.
    /// </summary>
    static SpringCat.NET.Wave.TypeInfo c2s_RequestRoomLeaveTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(69351205, "EVENODD_PACKET.c2s_RequestRoomLeave" );
      private bool toggle_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client reply to a leave request, with a success flag followed by the toggle.
  /// </summary>
  public class s2c_NotifyRoomLeave_ACK : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyRoomLeave_ACK() {}
      public s2c_NotifyRoomLeave_ACK(s2c_NotifyRoomLeave_ACK from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyRoomLeave_ACKTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyRoomLeave_ACK(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyRoomLeave_ACK(this); }

    public void Clear() {
      // Both flags reset to false, the same as a new instance.
      success_ = (false);
      toggle_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(success_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(toggle_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyRoomLeave_ACK)from);
    }

    public void CopyFrom(s2c_NotifyRoomLeave_ACK from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyRoomLeave_ACK)from);
    }

    public void MergeFrom(s2c_NotifyRoomLeave_ACK from) {
      if (from == this) return;

      // Both fields are copied, so a merge fully replaces this object's state.
      SetSuccess(from.GetSuccess());

      SetToggle(from.GetToggle());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // success_ is written before toggle_. Both are bools, so swapping the order on only one side
      // would not make Deserialize fail; it would silently exchange the two values.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, toggle_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // A failure on the second read leaves success_ updated and toggle_ at its previous value.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref toggle_)) return false;
      return true;
    }

        public bool GetSuccess() { return success_; }
        public void SetSuccess(bool value) { success_ = value; }
        public bool GetToggle() { return toggle_; }
        public void SetToggle(bool value) { toggle_ = value; }

    static SpringCat.NET.Wave.TypeInfo s2c_NotifyRoomLeave_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(258672331, "EVENODD_PACKET.s2c_NotifyRoomLeave_ACK" );
      private bool success_;
      private bool toggle_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Client-to-server cancel request holding one boolean toggle.
  /// </summary>
  public class c2s_RequestRoomCancel : SpringCat.NET.Wave.IObjectBase {

      public c2s_RequestRoomCancel() {}
      public c2s_RequestRoomCancel(c2s_RequestRoomCancel from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return c2s_RequestRoomCancelTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new c2s_RequestRoomCancel(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new c2s_RequestRoomCancel(this); }

    public void Clear() {
      // The only field resets to false, so a cleared request matches a new one.
      toggle_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(toggle_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((c2s_RequestRoomCancel)from);
    }

    public void CopyFrom(c2s_RequestRoomCancel from) {
      // The self-check keeps Clear from wiping this object's own toggle before it would be copied
      // back into itself.
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((c2s_RequestRoomCancel)from);
    }

    public void MergeFrom(c2s_RequestRoomCancel from) {
      if (from == this) return;


      SetToggle(from.GetToggle());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // Writes the single toggle. The return value is false only when that write reports failure.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, toggle_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // A failed read leaves toggle_ as whatever the Deserialize helper left in the ref argument.
      // Callers should treat the object as unreliable when this returns false.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref toggle_)) return false;
      return true;
    }

        public bool GetToggle() { return toggle_; }
        public void SetToggle(bool value) { toggle_ = value; }

    static SpringCat.NET.Wave.TypeInfo c2s_RequestRoomCancelTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(27310076, "EVENODD_PACKET.c2s_RequestRoomCancel" );
      private bool toggle_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client acknowledgement of a cancel request, holding only a success flag.
  /// </summary>
  public class s2c_NotifyRoomCancel_ACK : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyRoomCancel_ACK() {}
      public s2c_NotifyRoomCancel_ACK(s2c_NotifyRoomCancel_ACK from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyRoomCancel_ACKTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyRoomCancel_ACK(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyRoomCancel_ACK(this); }

    public void Clear() {
      success_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      // Size covers the one bool, so it matches exactly what Serialize writes.
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(success_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyRoomCancel_ACK)from);
    }

    public void CopyFrom(s2c_NotifyRoomCancel_ACK from) {
      // Same pattern as the other messages: return on self-copy, clear, then overwrite from the
      // source.
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyRoomCancel_ACK)from);
    }

    public void MergeFrom(s2c_NotifyRoomCancel_ACK from) {
      if (from == this) return;

      SetSuccess(from.GetSuccess());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // One field on the wire. Its layout equals that of s2c_NotifyGameStart, and again only the
      // TypeInfo separates the two.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_)) return false;
      return true;
    }

        public bool GetSuccess() { return success_; }
        public void SetSuccess(bool value) { success_ = value; }

    static SpringCat.NET.Wave.TypeInfo s2c_NotifyRoomCancel_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(63225163, "EVENODD_PACKET.s2c_NotifyRoomCancel_ACK" );
      private bool success_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Client-to-server game-ready request carrying a single toggle.
  /// </summary>
  public class c2s_RequestGameReady : SpringCat.NET.Wave.IObjectBase {

      public c2s_RequestGameReady() {}
      public c2s_RequestGameReady(c2s_RequestGameReady from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return c2s_RequestGameReadyTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new c2s_RequestGameReady(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new c2s_RequestGameReady(this); }

    public void Clear() {
      toggle_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(toggle_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((c2s_RequestGameReady)from);
    }

    public void CopyFrom(c2s_RequestGameReady from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      // The cast throws for any other IObjectBase implementation, even one with an identical
      // single-bool layout, such as c2s_RequestRoomCancel.
      MergeFrom((c2s_RequestGameReady)from);
    }

    public void MergeFrom(c2s_RequestGameReady from) {
      if (from == this) return;


      // The toggle is copied as is, so a merged or cloned request carries the same flag.
      SetToggle(from.GetToggle());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, toggle_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // Decodes the same single bool that Serialize writes, keeping the round trip symmetric.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref toggle_)) return false;
      return true;
    }

        public bool GetToggle() { return toggle_; }
        public void SetToggle(bool value) { toggle_ = value; }

    static SpringCat.NET.Wave.TypeInfo c2s_RequestGameReadyTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(94907321, "EVENODD_PACKET.c2s_RequestGameReady" );
      private bool toggle_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client acknowledgement of game-ready, with a success flag and the toggle, in the
  /// same two-bool layout as s2c_NotifyRoomLeave_ACK.
  /// </summary>
  public class s2c_NotifyGameReady_ACK : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyGameReady_ACK() {}
      public s2c_NotifyGameReady_ACK(s2c_NotifyGameReady_ACK from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyGameReady_ACKTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyGameReady_ACK(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyGameReady_ACK(this); }

    public void Clear() {
      success_ = (false);
      toggle_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    /// <summary>
    /// Both bools are counted, in the same order Serialize writes them.
    /// </summary>
    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(success_);
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(toggle_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyGameReady_ACK)from);
    }

    public void CopyFrom(s2c_NotifyGameReady_ACK from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyGameReady_ACK)from);
    }

    public void MergeFrom(s2c_NotifyGameReady_ACK from) {
      if (from == this) return;

      // Success is set first, then toggle. Since the two are independent, this order has no effect
      // on the result.
      SetSuccess(from.GetSuccess());

      SetToggle(from.GetToggle());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // The field order is fixed as success, then toggle, and has to match Deserialize below.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_)) return false;
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, toggle_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // Returns false as soon as one read fails, leaving any field not yet read at its previous
      // value.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_)) return false;
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref toggle_)) return false;
      return true;
    }

        public bool GetSuccess() { return success_; }
        public void SetSuccess(bool value) { success_ = value; }
        public bool GetToggle() { return toggle_; }
        public void SetToggle(bool value) { toggle_ = value; }

    static SpringCat.NET.Wave.TypeInfo s2c_NotifyGameReady_ACKTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(67677435, "EVENODD_PACKET.s2c_NotifyGameReady_ACK" );
      private bool success_;
      private bool toggle_;
  }
}
namespace EVENODD_PACKET {
  /// <summary>
  /// Server-to-client game-start notice with a single success flag.
  /// </summary>
  public class s2c_NotifyGameStart : SpringCat.NET.Wave.IObjectBase {

      public s2c_NotifyGameStart() {}
      public s2c_NotifyGameStart(s2c_NotifyGameStart from) { MergeFrom(from); }

    public static SpringCat.NET.Wave.TypeInfo StaticTypeInfo() { return s2c_NotifyGameStartTypeInfo_; }
    public SpringCat.NET.Wave.TypeInfo RuntimeTypeInfo() { return StaticTypeInfo(); }

    public SpringCat.NET.Wave.IObjectBase NewInstance() { return new s2c_NotifyGameStart(); }
    public SpringCat.NET.Wave.IObjectBase Clone() { return new s2c_NotifyGameStart(this); }

    public void Clear() {
      // Resets to false, the default a new notice holds before SetSuccess is called.
      success_ = (false);
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int __Total_Size__ = 0;
      __Total_Size__ += SpringCat.NET.Wave.Internal.Size(success_);

      return __Total_Size__;
    }

    public void CopyFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      CopyFrom((s2c_NotifyGameStart)from);
    }

    /// <summary>
    /// For a null source, Clear runs and then MergeFrom throws, so the notice is left cleared.
    /// </summary>
    public void CopyFrom(s2c_NotifyGameStart from) {
      if (from == this) return;

      Clear();

      MergeFrom(from);
    }

    public void MergeFrom(SpringCat.NET.Wave.IObjectBase from)
    {
      MergeFrom((s2c_NotifyGameStart)from);
    }

    public void MergeFrom(s2c_NotifyGameStart from) {
      if (from == this) return;

      SetSuccess(from.GetSuccess());
    }

    public bool Serialize(System.IO.Stream stream) {
        System.IO.BinaryWriter OutputStream = new System.IO.BinaryWriter(stream);

      // Writes only the success flag; nothing else about the game start travels in this message.
      if (!SpringCat.NET.Wave.Internal.Serialize(OutputStream, success_)) return false;

      return true;
    }

    public bool Deserialize(System.IO.Stream stream) {
        System.IO.BinaryReader InputStream = new System.IO.BinaryReader(stream);

      // Reads that one flag back through ref and reports whether the read succeeded.
      if (!SpringCat.NET.Wave.Internal.Deserialize(InputStream, ref success_)) return false;
      return true;
    }

        public bool GetSuccess() { return success_; }
        public void SetSuccess(bool value) { success_ = value; }

    /// <summary>
    /// The identifier is distinct from every other TypeInfo in these messages, which is what
    /// separates this notice from s2c_NotifyRoomCancel_ACK's identical layout.
    /// </summary>
    static SpringCat.NET.Wave.TypeInfo s2c_NotifyGameStartTypeInfo_ = new SpringCat.NET.Wave.TypeInfo(161192740, "EVENODD_PACKET.s2c_NotifyGameStart" );
      private bool success_;
  }
}
