/*
 * Defines a client-to-server ping whose only payload is one bool, built on the SpringCat.NET.Wave
 * IObjectBase contract. The copy constructor, Clone and CopyFrom all lead to MergeFrom, which
 * copies the field through its getter and setter. CopyFrom calls Clear first, so the target begins
 * from false. Serialize and Deserialize wrap the stream in a BinaryWriter or BinaryReader and pass
 * the field to the library's Internal helpers, returning false when a helper does.
 */
using System.IO;
using System.Runtime.CompilerServices;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
  public class c2s_Ping : IObjectBase
  {
    private bool nothing_ ;

    public c2s_Ping() {
    }

    public c2s_Ping(c2s_Ping from) 
    {
      MergeFrom(from);
    }

    /// <summary>
    /// Every instance shares this one static TypeInfo of a numeric id and the full type name, and
    /// both type-info methods return it.
    /// </summary>
    static TypeInfo c2s_PingTypeInfo_ = new TypeInfo(231405127u,"EVENODD_PACKET.c2s_Ping");

    public static TypeInfo StaticTypeInfo() {
      return c2s_PingTypeInfo_ ;
    }

    public TypeInfo RuntimeTypeInfo() {
      return StaticTypeInfo();
    }

    public IObjectBase NewInstance() {
      return new c2s_Ping();
    }

    public IObjectBase Clone() {
      return new c2s_Ping(this);
    }

    public void Clear() {
      nothing_ = false;
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int tmpSize = 0;
      tmpSize += SpringCat.NET.Wave.Internal.Size(nothing_);
      return tmpSize;
    }

    public void CopyFrom(IObjectBase from) {
      // An argument of any other packet type makes this cast throw InvalidCastException instead of
      // returning.
      CopyFrom((c2s_Ping)from);
    }

    public void CopyFrom(c2s_Ping from) {
      // Copying an object onto itself returns here, because Clear would otherwise reset the field
      // before it is read back.
      if(from == this) {
        return;
      }
      Clear();
      MergeFrom(from);
    }

    public void MergeFrom(IObjectBase from) {
      MergeFrom((c2s_Ping)from);
    }

    public void MergeFrom(c2s_Ping from) {
      if(from == this) {
        return;
      }
      // A null source throws NullReferenceException here, because the check above only compares
      // references.
      SetNothing(from.GetNothing());
    }

    public bool Serialize(Stream stream) {
      BinaryWriter writer = new BinaryWriter(stream);
      if(!SpringCat.NET.Wave.Internal.Serialize(writer, nothing_)) {
        return false;
      }
      return true;
    }

    public bool Deserialize(Stream stream) {
      BinaryReader reader = new BinaryReader(stream);
      if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref nothing_)) {
        return false;
      }
      return true;
    }

    public bool GetNothing() {
      return nothing_;
    }

    public void SetNothing(bool value) {
      nothing_ = value;
    }

  }
}
