/*
 * Defines the server-to-client ping, which mirrors the client ping with a single bool field.
 * Cloning, the copy constructor and CopyFrom route through MergeFrom. CopyFrom resets the field
 * with Clear before merging. The static TypeInfo pairs its own id with the full type name.
 * Serialize and Deserialize pass the field to the library's Internal helpers over a BinaryWriter
 * or BinaryReader built on the caller's stream, and report any helper failure as false.
 */
using System.IO;
using System.Runtime.CompilerServices;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
  public class s2c_Ping : IObjectBase
  {
    private bool nothing_ ;

    public s2c_Ping() {
    }

    public s2c_Ping(s2c_Ping from) 
    {
      MergeFrom(from);
    }

    static TypeInfo s2c_PingTypeInfo_ = new TypeInfo(214627655u,"EVENODD_PACKET.s2c_Ping");

    public static TypeInfo StaticTypeInfo() {
      return s2c_PingTypeInfo_ ;
    }

    public TypeInfo RuntimeTypeInfo() {
      return StaticTypeInfo();
    }

    public IObjectBase NewInstance() {
      return new s2c_Ping();
    }

    public IObjectBase Clone() {
      // Clone relies on the copy constructor, which starts from a default instance and then merges
      // this object's field into it.
      return new s2c_Ping(this);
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
      CopyFrom((s2c_Ping)from);
    }

    public void CopyFrom(s2c_Ping from) {
      if(from == this) {
        return;
      }
      // Clearing before merging means every field ends up equal to the source's, even one that the
      // merge would not set.
      Clear();
      MergeFrom(from);
    }

    public void MergeFrom(IObjectBase from) {
      MergeFrom((s2c_Ping)from);
    }

    public void MergeFrom(s2c_Ping from) {
      if(from == this) {
        return;
      }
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
      // The bool is read into the field by reference, so if the helper reports failure the field
      // may already hold a changed value.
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
