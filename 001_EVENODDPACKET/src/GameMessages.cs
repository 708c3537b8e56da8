/*
 * Defines nine message classes that each hold a few bool or int fields and follow one shared
 * pattern under the IObjectBase interface. A static TypeInfo identifies each class, NewInstance
 * and Clone create empty or copied objects, and Clear, CopyFrom and MergeFrom reset or copy field
 * values. Serialize writes each field through Internal.Serialize into a BinaryWriter over the
 * caller's stream, and Deserialize reads them back in the same order through Internal.Deserialize,
 * stopping with false at the first failed field. Size sums Internal.Size over those same fields,
 * so the field list in Clear, Size, MergeFrom, Serialize and Deserialize must stay in step
 * whenever a field is added.
 */
using System.IO;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
    /// <summary>
    /// Carries a single bool, isLeftHand_, and sets the pattern that the other classes in this
    /// namespace repeat with different fields.
    /// </summary>
    public class c2s_RequestGameDecide : IObjectBase
    {
        public c2s_RequestGameDecide(){}
        /// <summary>
        /// Builds a copy by merging into a freshly constructed object; MergeFrom sets every field,
        /// so the result equals from. A null from throws NullReferenceException as soon as its
        /// getter is called.
        /// </summary>
        public c2s_RequestGameDecide(c2s_RequestGameDecide from) { MergeFrom(from); }
        /// <summary>
        /// Created once per class and shared by all instances; the number and full name are passed
        /// to TypeInfo as given, and RuntimeTypeInfo returns this same object, so static and
        /// per-instance lookups always agree.
        /// </summary>
        static TypeInfo c2s_RequestGameDecideTypeInfo_ = new TypeInfo(161636341, "EVENODD_PACKET.c2s_RequestGameDecide");
        public static TypeInfo StaticTypeInfo() {return c2s_RequestGameDecideTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        /// <summary>
        /// NewInstance returns an object with default field values, while Clone goes through the
        /// copy constructor and returns one holding this object's values.
        /// </summary>
        public IObjectBase NewInstance() { return new c2s_RequestGameDecide(); }
        public IObjectBase Clone() { return new c2s_RequestGameDecide(this); }

        private bool isLeftHand_;
        /// <summary>
        /// Resets every field to its C# default, which is also the state of a newly constructed
        /// instance.
        /// </summary>
        public void Clear()
        {
            isLeftHand_ = false;
        }
        /// <summary>
        /// Returns true unconditionally: no field is required, so any state, including a cleared
        /// one, counts as complete.
        /// </summary>
        public bool Initialized() 
        {
            return true;
        }
        
        /// <summary>
        /// Adds up Internal.Size for exactly the fields Serialize writes; a field added to one must
        /// be added to the other or the reported size will not match the written bytes.
        /// </summary>
        public int Size()
        {
            int dataSize = 0;
            dataSize += Internal.Size(isLeftHand_);
            return dataSize;
        }
        /// <summary>
        /// The cast throws InvalidCastException when from is another IObjectBase type; a null from
        /// passes the cast and fails later inside MergeFrom.
        /// </summary>
        public void CopyFrom(IObjectBase from) { CopyFrom((c2s_RequestGameDecide)from); }
        public void CopyFrom(c2s_RequestGameDecide from)
        {
            // This is a reference comparison, since the class defines no equality operator;
            // returning early matters because Clear would otherwise wipe the values before
            // MergeFrom could read them.
            if (from == this) {return;}
            // Clear runs before MergeFrom, so if MergeFrom throws on a null from, this object is
            // left holding default values rather than its old ones.
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((c2s_RequestGameDecide)from);}
        public void MergeFrom(c2s_RequestGameDecide from)
        {
            // Merging an object into itself would only reassign the same values, so it returns
            // without doing anything.
            if (from == this) { return; }
            // Copies through the getter and setter rather than the raw field, the same way every
            // class in this file copies its fields.
            SetIsLeftHand( from.GetIsLeftHand() );
        }
        public bool Serialize(Stream stream)
        {
            // A new BinaryWriter wraps the caller's stream on each call, so bytes go to the
            // stream's current position and messages written one after another follow each other
            // in the stream.
            BinaryWriter writer = new BinaryWriter(stream);
            // Internal.Serialize reports failure through its bool result, which Serialize passes
            // back as false.
            if (!Internal.Serialize(writer, isLeftHand_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            // Reading starts at the stream's current position, so the caller must place the stream
            // at the first byte of this message's fields.
            BinaryReader reader = new BinaryReader(stream);
            // The field is passed by ref, so when the read fails the method returns false and
            // isLeftHand_ keeps whatever value Internal.Deserialize left there.
            if (!Internal.Deserialize(reader, ref isLeftHand_)) {return false;}
            return true;
        }
        
        public bool GetIsLeftHand()
        {
            return isLeftHand_;
        }

        public void SetIsLeftHand(bool value)
        {
            isLeftHand_ = value;
        }
    }
    
    /// <summary>
    /// Same shape as c2s_RequestGameDecide but with a success_ flag in place of isLeftHand_; both
    /// are written by the same Internal.Serialize bool call, so only the class and its TypeInfo
    /// differ.
    /// </summary>
    public class s2c_NotifyNumberDecide_ACK : IObjectBase
    {
        public s2c_NotifyNumberDecide_ACK(){}
        public s2c_NotifyNumberDecide_ACK(s2c_NotifyNumberDecide_ACK from) { MergeFrom(from); }
        /// <summary>
        /// Each class in the file passes its own distinct number and its own full name here.
        /// </summary>
        static TypeInfo s2c_NotifyNumberDecide_ACKTypeInfo_ = new TypeInfo(75049339, "EVENODD_PACKET.s2c_NotifyNumberDecide_ACK");
        public static TypeInfo StaticTypeInfo() {return s2c_NotifyNumberDecide_ACKTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_NotifyNumberDecide_ACK(); }
        public IObjectBase Clone() { return new s2c_NotifyNumberDecide_ACK(this); }

        /// <summary>
        /// The only field; defaults to false after construction or Clear.
        /// </summary>
        private bool success_;
        public void Clear()
        {
            success_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // A single term, because success_ is the only field written.
            dataSize += Internal.Size(success_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_NotifyNumberDecide_ACK)from); }
        public void CopyFrom(s2c_NotifyNumberDecide_ACK from)
        {
            // Returning early when copying onto itself keeps Clear from resetting success_ before
            // it is read.
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_NotifyNumberDecide_ACK)from);}
        public void MergeFrom(s2c_NotifyNumberDecide_ACK from)
        {
            if (from == this) { return; }
            SetSuccess( from.GetSuccess() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // One write; a false from Internal.Serialize is returned as is.
            if (!Internal.Serialize(writer, success_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // One read into success_ by ref; the bool result is the whole outcome of the method.
            if (!Internal.Deserialize(reader, ref success_)) {return false;}
            return true;
        }
        
        public bool GetSuccess()
        {
            return success_;
        }

        public void SetSuccess(bool value)
        {
            success_ = value;
        }
    }

    /// <summary>
    /// Field for field the same as s2c_NotifyNumberDecide_ACK, a single success_ bool, told apart
    /// only by its class and TypeInfo.
    /// </summary>
    public class s2c_NotifyNumberDecide_RESULT : IObjectBase
    {
        public s2c_NotifyNumberDecide_RESULT(){}
        public s2c_NotifyNumberDecide_RESULT(s2c_NotifyNumberDecide_RESULT from) { MergeFrom(from); }
        /// <summary>
        /// A different number and name from the _ACK class, so the two never share a TypeInfo.
        /// </summary>
        static TypeInfo s2c_NotifyNumberDecide_RESULTTypeInfo_ = new TypeInfo(95080324, "EVENODD_PACKET.s2c_NotifyNumberDecide_RESULT");
        public static TypeInfo StaticTypeInfo() {return s2c_NotifyNumberDecide_RESULTTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_NotifyNumberDecide_RESULT(); }
        public IObjectBase Clone() { return new s2c_NotifyNumberDecide_RESULT(this); }

        private bool success_;
        public void Clear()
        {
            success_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // Matches the single write in Serialize below.
            dataSize += Internal.Size(success_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_NotifyNumberDecide_RESULT)from); }
        public void CopyFrom(s2c_NotifyNumberDecide_RESULT from)
        {
            if (from == this) {return;}
            // Clear then MergeFrom; with one field, MergeFrom alone would set the same final
            // value, but the order keeps the shared pattern.
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_NotifyNumberDecide_RESULT)from);}
        public void MergeFrom(s2c_NotifyNumberDecide_RESULT from)
        {
            if (from == this) { return; }
            SetSuccess( from.GetSuccess() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // Writes success_ only; nothing else is written.
            if (!Internal.Serialize(writer, success_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Reads success_ only; bytes after it in the stream are left for the caller.
            if (!Internal.Deserialize(reader, ref success_)) {return false;}
            return true;
        }
        
        public bool GetSuccess()
        {
            return success_;
        }

        public void SetSuccess(bool value)
        {
            success_ = value;
        }
    }

    /// <summary>
    /// Holds the same single isLeftHand_ bool as c2s_RequestGameDecide, with its own class and
    /// TypeInfo.
    /// </summary>
    public class c2s_RequestNumberGuess : IObjectBase
    {
        public c2s_RequestNumberGuess(){}
        public c2s_RequestNumberGuess(c2s_RequestNumberGuess from) { MergeFrom(from); }
        /// <summary>
        /// Distinct number and name from c2s_RequestGameDecide even though the fields are the same.
        /// </summary>
        static TypeInfo c2s_RequestNumberGuessTypeInfo_ = new TypeInfo(214825251, "EVENODD_PACKET.c2s_RequestNumberGuess");
        public static TypeInfo StaticTypeInfo() {return c2s_RequestNumberGuessTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new c2s_RequestNumberGuess(); }
        public IObjectBase Clone() { return new c2s_RequestNumberGuess(this); }

        private bool isLeftHand_;
        public void Clear()
        {
            isLeftHand_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // One Internal.Size term for the one field Serialize writes.
            dataSize += Internal.Size(isLeftHand_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((c2s_RequestNumberGuess)from); }
        public void CopyFrom(c2s_RequestNumberGuess from)
        {
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((c2s_RequestNumberGuess)from);}
        public void MergeFrom(c2s_RequestNumberGuess from)
        {
            if (from == this) { return; }
            // The only field copied, so merging here is a full overwrite.
            SetIsLeftHand( from.GetIsLeftHand() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // Single write of isLeftHand_; failure comes back as false.
            if (!Internal.Serialize(writer, isLeftHand_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Single read into isLeftHand_ by ref.
            if (!Internal.Deserialize(reader, ref isLeftHand_)) {return false;}
            return true;
        }
        
        public bool GetIsLeftHand()
        {
            return isLeftHand_;
        }

        public void SetIsLeftHand(bool value)
        {
            isLeftHand_ = value;
        }
    }

    /// <summary>
    /// The first class with two fields, success_ and dbSuccess_, both bools.
    /// </summary>
    public class s2c_NotifyNumberGuess_ACK : IObjectBase
    {
        public s2c_NotifyNumberGuess_ACK(){}
        public s2c_NotifyNumberGuess_ACK(s2c_NotifyNumberGuess_ACK from) { MergeFrom(from); }
        static TypeInfo s2c_NotifyNumberGuess_ACKTypeInfo_ = new TypeInfo(85332155, "EVENODD_PACKET.s2c_NotifyNumberGuess_ACK");
        public static TypeInfo StaticTypeInfo() {return s2c_NotifyNumberGuess_ACKTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_NotifyNumberGuess_ACK(); }
        public IObjectBase Clone() { return new s2c_NotifyNumberGuess_ACK(this); }

        private bool success_;
        /// <summary>
        /// Second field; Clear, Size, MergeFrom, Serialize and Deserialize each handle it after
        /// success_.
        /// </summary>
        private bool dbSuccess_;
        public void Clear()
        {
            success_ = false;
            // Both flags go back to false, the same state as a new instance.
            dbSuccess_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            dataSize += Internal.Size(success_);
            // The total is Internal.Size(success_) plus Internal.Size(dbSuccess_), taken in the
            // order Serialize writes them.
            dataSize += Internal.Size(dbSuccess_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_NotifyNumberGuess_ACK)from); }
        public void CopyFrom(s2c_NotifyNumberGuess_ACK from)
        {
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_NotifyNumberGuess_ACK)from);}
        public void MergeFrom(s2c_NotifyNumberGuess_ACK from)
        {
            if (from == this) { return; }
            SetSuccess( from.GetSuccess() );
            // Both fields are copied, so merging replaces all of this object's values.
            SetDbSuccess( from.GetDbSuccess() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // success_ is written before dbSuccess_; if this first write fails, the second is
            // never attempted.
            if (!Internal.Serialize(writer, success_)) {return false;}
            if (!Internal.Serialize(writer, dbSuccess_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Reads in the same order as Serialize; if dbSuccess_ then fails, false is returned
            // after success_ has already been overwritten.
            if (!Internal.Deserialize(reader, ref success_)) {return false;}
            if (!Internal.Deserialize(reader, ref dbSuccess_)) {return false;}
            return true;
        }
        
        public bool GetSuccess()
        {
            return success_;
        }

        public void SetSuccess(bool value)
        {
            success_ = value;
        }
        
        public bool GetDbSuccess()
        {
            return dbSuccess_;
        }

        public void SetDbSuccess(bool value)
        {
            dbSuccess_ = value;
        }
    }

    /// <summary>
    /// Six fields, four bools followed by two ints; every method below handles them in that same
    /// fixed order.
    /// </summary>
    public class s2c_NotifyNumberGuess_RESULT : IObjectBase
    {
        public s2c_NotifyNumberGuess_RESULT(){}
        public s2c_NotifyNumberGuess_RESULT(s2c_NotifyNumberGuess_RESULT from) { MergeFrom(from); }
        static TypeInfo s2c_NotifyNumberGuess_RESULTTypeInfo_ = new TypeInfo(104257908, "EVENODD_PACKET.s2c_NotifyNumberGuess_RESULT");
        public static TypeInfo StaticTypeInfo() {return s2c_NotifyNumberGuess_RESULTTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_NotifyNumberGuess_RESULT(); }
        public IObjectBase Clone() { return new s2c_NotifyNumberGuess_RESULT(this); }

        private bool isStarted_;
        private bool dbSuccess_;
        private bool guestWin_;
        private bool selectLeftHand_;
        /// <summary>
        /// masterPoint_ and guestPoint_ are the only int fields in the file; Clear sets both to 0.
        /// </summary>
        private int masterPoint_;
        private int guestPoint_;
        public void Clear()
        {
            isStarted_ = false;
            dbSuccess_ = false;
            guestWin_ = false;
            selectLeftHand_ = false;
            masterPoint_ = 0;
            // After Clear all four bools are false and both points are 0, matching a new instance.
            guestPoint_ = 0;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            // One Internal.Size term per field, six in total, listed in the same order Serialize
            // writes them.
            int dataSize = 0;
            dataSize += Internal.Size(isStarted_);
            dataSize += Internal.Size(dbSuccess_);
            dataSize += Internal.Size(guestWin_);
            dataSize += Internal.Size(selectLeftHand_);
            dataSize += Internal.Size(masterPoint_);
            dataSize += Internal.Size(guestPoint_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_NotifyNumberGuess_RESULT)from); }
        public void CopyFrom(s2c_NotifyNumberGuess_RESULT from)
        {
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_NotifyNumberGuess_RESULT)from);}
        public void MergeFrom(s2c_NotifyNumberGuess_RESULT from)
        {
            if (from == this) { return; }
            // All six values are copied one after another, so nothing in from is skipped and
            // merging acts as a full overwrite.
            SetIsStarted( from.GetIsStarted() );
            SetDbSuccess( from.GetDbSuccess() );
            SetGuestWin( from.GetGuestWin() );
            SetSelectLeftHand( from.GetSelectLeftHand() );
            SetMasterPoint( from.GetMasterPoint() );
            SetGuestPoint( from.GetGuestPoint() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // The order is fixed: isStarted_, dbSuccess_, guestWin_, selectLeftHand_, then
            // masterPoint_ and guestPoint_. A failure at any step returns false and skips the
            // remaining writes.
            if (!Internal.Serialize(writer, isStarted_)) {return false;}
            if (!Internal.Serialize(writer, dbSuccess_)) {return false;}
            if (!Internal.Serialize(writer, guestWin_)) {return false;}
            if (!Internal.Serialize(writer, selectLeftHand_)) {return false;}
            if (!Internal.Serialize(writer, masterPoint_)) {return false;}
            if (!Internal.Serialize(writer, guestPoint_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Must mirror Serialize exactly; swapping two of the bool lines would assign one
            // flag's byte to the other with no error, and swapping a bool with an int would
            // misread every field after it.
            if (!Internal.Deserialize(reader, ref isStarted_)) {return false;}
            if (!Internal.Deserialize(reader, ref dbSuccess_)) {return false;}
            if (!Internal.Deserialize(reader, ref guestWin_)) {return false;}
            if (!Internal.Deserialize(reader, ref selectLeftHand_)) {return false;}
            // If this read fails, the four bools above already hold new values while masterPoint_
            // and guestPoint_ keep theirs, so the object mixes old and new data.
            if (!Internal.Deserialize(reader, ref masterPoint_)) {return false;}
            if (!Internal.Deserialize(reader, ref guestPoint_)) {return false;}
            return true;
        }
        
        public bool GetIsStarted()
        {
            return isStarted_;
        }

        public void SetIsStarted(bool value)
        {
            isStarted_ = value;
        }
        
        public bool GetDbSuccess()
        {
            return dbSuccess_;
        }

        public void SetDbSuccess(bool value)
        {
            dbSuccess_ = value;
        }
        
        public bool GetGuestWin()
        {
            return guestWin_;
        }

        public void SetGuestWin(bool value)
        {
            guestWin_ = value;
        }
        
        public bool GetSelectLeftHand()
        {
            return selectLeftHand_;
        }

        public void SetSelectLeftHand(bool value)
        {
            selectLeftHand_ = value;
        }
        
        public int GetMasterPoint()
        {
            return masterPoint_;
        }

        /// <summary>
        /// Any int is stored, negative values included; nothing in this class checks a range.
        /// </summary>
        public void SetMasterPoint(int value)
        {
            masterPoint_ = value;
        }
        
        public int GetGuestPoint()
        {
            return guestPoint_;
        }

        /// <summary>
        /// Same as SetMasterPoint: the value is stored without checks.
        /// </summary>
        public void SetGuestPoint(int value)
        {
            guestPoint_ = value;
        }
    }

    /// <summary>
    /// Holds one bool, toggle_, with the same single-field layout as the request classes above.
    /// </summary>
    public class c2s_RequestGameEnd : IObjectBase
    {
        public c2s_RequestGameEnd(){}
        public c2s_RequestGameEnd(c2s_RequestGameEnd from) { MergeFrom(from); }
        /// <summary>
        /// Its own number and name, distinct from every other class in the file.
        /// </summary>
        static TypeInfo c2s_RequestGameEndTypeInfo_ = new TypeInfo(201694420, "EVENODD_PACKET.c2s_RequestGameEnd");
        public static TypeInfo StaticTypeInfo() {return c2s_RequestGameEndTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new c2s_RequestGameEnd(); }
        public IObjectBase Clone() { return new c2s_RequestGameEnd(this); }

        private bool toggle_;
        public void Clear()
        {
            toggle_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // One term for the one written field.
            dataSize += Internal.Size(toggle_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((c2s_RequestGameEnd)from); }
        public void CopyFrom(c2s_RequestGameEnd from)
        {
            if (from == this) {return;}
            // Clear first, then MergeFrom sets toggle_ from the source.
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((c2s_RequestGameEnd)from);}
        public void MergeFrom(c2s_RequestGameEnd from)
        {
            if (from == this) { return; }
            SetToggle( from.GetToggle() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // Writes toggle_ only.
            if (!Internal.Serialize(writer, toggle_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Reads toggle_ by ref; a failed read returns false.
            if (!Internal.Deserialize(reader, ref toggle_)) {return false;}
            return true;
        }
        
        public bool GetToggle()
        {
            return toggle_;
        }

        public void SetToggle(bool value)
        {
            toggle_ = value;
        }
    }
    
    /// <summary>
    /// A single success_ bool, laid out like s2c_NotifyNumberDecide_ACK but with its own class and
    /// TypeInfo.
    /// </summary>
    public class s2c_RequestGameEnd_ACK : IObjectBase
    {
        public s2c_RequestGameEnd_ACK(){}
        public s2c_RequestGameEnd_ACK(s2c_RequestGameEnd_ACK from) { MergeFrom(from); }
        static TypeInfo s2c_RequestGameEnd_ACKTypeInfo_ = new TypeInfo(215167467, "EVENODD_PACKET.s2c_RequestGameEnd_ACK");
        public static TypeInfo StaticTypeInfo() {return s2c_RequestGameEnd_ACKTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_RequestGameEnd_ACK(); }
        public IObjectBase Clone() { return new s2c_RequestGameEnd_ACK(this); }

        private bool success_;
        public void Clear()
        {
            success_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // Matches the single write in Serialize.
            dataSize += Internal.Size(success_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_RequestGameEnd_ACK)from); }
        public void CopyFrom(s2c_RequestGameEnd_ACK from)
        {
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_RequestGameEnd_ACK)from);}
        public void MergeFrom(s2c_RequestGameEnd_ACK from)
        {
            if (from == this) { return; }
            // The one field copied, so the merge is a full overwrite.
            SetSuccess( from.GetSuccess() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // Single write; a false result is passed back.
            if (!Internal.Serialize(writer, success_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Single read into success_.
            if (!Internal.Deserialize(reader, ref success_)) {return false;}
            return true;
        }
        
        public bool GetSuccess()
        {
            return success_;
        }

        public void SetSuccess(bool value)
        {
            success_ = value;
        }
    }

    /// <summary>
    /// Three bools, broken_, remainMaster_ and remainGuest_, each written and read in that order.
    /// </summary>
    public class s2c_RequestGameEnd_RESULT : IObjectBase
    {
        public s2c_RequestGameEnd_RESULT(){}
        public s2c_RequestGameEnd_RESULT(s2c_RequestGameEnd_RESULT from) { MergeFrom(from); }
        static TypeInfo s2c_RequestGameEnd_RESULTTypeInfo_ = new TypeInfo(69420324, "EVENODD_PACKET.s2c_RequestGameEnd_RESULT");
        public static TypeInfo StaticTypeInfo() {return s2c_RequestGameEnd_RESULTTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new s2c_RequestGameEnd_RESULT(); }
        public IObjectBase Clone() { return new s2c_RequestGameEnd_RESULT(this); }

        private bool broken_;
        private bool remainMaster_;
        private bool remainGuest_;
        public void Clear()
        {
            broken_ = false;
            remainMaster_ = false;
            // All three flags return to false, the same as a new instance.
            remainGuest_ = false;
        }
        public bool Initialized() 
        {
            return true;
        }
        
        public int Size()
        {
            int dataSize = 0;
            // Three Internal.Size terms, one per field, in Serialize's order.
            dataSize += Internal.Size(broken_);
            dataSize += Internal.Size(remainMaster_);
            dataSize += Internal.Size(remainGuest_);
            return dataSize;
        }
        public void CopyFrom(IObjectBase from) { CopyFrom((s2c_RequestGameEnd_RESULT)from); }
        public void CopyFrom(s2c_RequestGameEnd_RESULT from)
        {
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((s2c_RequestGameEnd_RESULT)from);}
        public void MergeFrom(s2c_RequestGameEnd_RESULT from)
        {
            if (from == this) { return; }
            // Copies the three flags in order, replacing every value this object holds.
            SetBroken( from.GetBroken() );
            SetRemainMaster( from.GetRemainMaster() );
            SetRemainGuest( from.GetRemainGuest() );
        }
        public bool Serialize(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            // broken_ first, then remainMaster_, then remainGuest_; the first failed write returns
            // false and the later fields are not written.
            if (!Internal.Serialize(writer, broken_)) {return false;}
            if (!Internal.Serialize(writer, remainMaster_)) {return false;}
            if (!Internal.Serialize(writer, remainGuest_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // Mirrors the write order; a failure at remainGuest_ returns false after broken_ and
            // remainMaster_ have already been replaced.
            if (!Internal.Deserialize(reader, ref broken_)) {return false;}
            if (!Internal.Deserialize(reader, ref remainMaster_)) {return false;}
            if (!Internal.Deserialize(reader, ref remainGuest_)) {return false;}
            return true;
        }
        
        public bool GetBroken()
        {
            return broken_;
        }

        public void SetBroken(bool value)
        {
            broken_ = value;
        }
        
        public bool GetRemainMaster()
        {
            return remainMaster_;
        }

        public void SetRemainMaster(bool value)
        {
            remainMaster_ = value;
        }
        
        public bool GetRemainGuest()
        {
            return remainGuest_;
        }

        public void SetRemainGuest(bool value)
        {
            remainGuest_ = value;
        }
    }
}
