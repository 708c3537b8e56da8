/*
 * A message with one bool field whose body on the wire is exactly one byte, because Size,
 * Serialize and Deserialize all go through Internal's bool forms. CopyFrom clears and then merges.
 * MergeFrom copies the flag across, and the copy constructor and Clone both reuse it.
 */
using System.IO;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
    public class c2s_RequestFreeCharge : IObjectBase
    {
        public c2s_RequestFreeCharge(){}
        public c2s_RequestFreeCharge(c2s_RequestFreeCharge from) { MergeFrom(from); }
        /// <summary>
        /// One TypeInfo is shared by every instance, and RuntimeTypeInfo returns that same object.
        /// </summary>
        static TypeInfo c2s_RequestFreeChargeTypeInfo_ = new TypeInfo(160905221, "EVENODD_PACKET.c2s_RequestFreeCharge");
        public static TypeInfo StaticTypeInfo() {return c2s_RequestFreeChargeTypeInfo_;}
        public TypeInfo RuntimeTypeInfo() {return StaticTypeInfo();}
        public IObjectBase NewInstance() { return new c2s_RequestFreeCharge(); }
        public IObjectBase Clone() { return new c2s_RequestFreeCharge(this); }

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
            dataSize += Internal.Size(toggle_);
            return dataSize;
        }
        /// <summary>
        /// The cast throws InvalidCastException when from is any other message type.
        /// </summary>
        public void CopyFrom(IObjectBase from) { CopyFrom((c2s_RequestFreeCharge)from); }
        public void CopyFrom(c2s_RequestFreeCharge from)
        {
            // Without this guard, Clear would reset the flag before MergeFrom could copy it back.
            if (from == this) {return;}
            Clear();
            MergeFrom(from);
        }
        public void MergeFrom(IObjectBase from) { MergeFrom((c2s_RequestFreeCharge)from);}
        public void MergeFrom(c2s_RequestFreeCharge from)
        {
            if (from == this) { return; }
            SetToggle( from.GetToggle() );
        }
        public bool Serialize(Stream stream)
        {
            // The writer is never disposed, so the caller's stream stays open for further writes.
            BinaryWriter writer = new BinaryWriter(stream);
            if (!Internal.Serialize(writer, toggle_)) {return false;}
            return true;
        }        
        
        public bool Deserialize(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            // On a stream with no byte left this returns false and toggle_ keeps its old value.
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
}
