/*
 * Defines the server's acknowledgement for a free-charge request, carrying one RESULT code. The
 * usual IObjectBase copy path applies: the copy constructor, Clone and CopyFrom all go through
 * MergeFrom, and CopyFrom clears first, so the code returns to SUCCESS. On the wire the enum
 * travels as an int. Serialize casts it down and Deserialize casts it back. Size counts it as a
 * fixed 4 rather than asking the library.
 */
using System.IO;
using System.Runtime.CompilerServices;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
  public class s2c_RequestFreeCharge_ACK : IObjectBase
  {
    private RESULT success_ ;

    public s2c_RequestFreeCharge_ACK() {
    }

    public s2c_RequestFreeCharge_ACK(s2c_RequestFreeCharge_ACK from) 
    {
      MergeFrom(from);
    }

    static TypeInfo s2c_RequestFreeCharge_ACKTypeInfo_ = new TypeInfo(135570011u,"EVENODD_PACKET.s2c_RequestFreeCharge_ACK");

    public static TypeInfo StaticTypeInfo() {
      return s2c_RequestFreeCharge_ACKTypeInfo_ ;
    }

    public TypeInfo RuntimeTypeInfo() {
      return StaticTypeInfo();
    }

    public IObjectBase NewInstance() {
      return new s2c_RequestFreeCharge_ACK();
    }

    public IObjectBase Clone() {
      return new s2c_RequestFreeCharge_ACK(this);
    }

    public void Clear() {
      success_ = RESULT.SUCCESS;
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int tmpSize = 0;
      // The enum is counted as a flat 4 for its int form, while plain fields in the sibling
      // packets use the library's Size helper.
      tmpSize += 4;
      return tmpSize;
    }

    public void CopyFrom(IObjectBase from) {
      CopyFrom((s2c_RequestFreeCharge_ACK)from);
    }

    public void CopyFrom(s2c_RequestFreeCharge_ACK from) {
      if(from == this) {
        return;
      }
      Clear();
      MergeFrom(from);
    }

    public void MergeFrom(IObjectBase from) {
      MergeFrom((s2c_RequestFreeCharge_ACK)from);
    }

    public void MergeFrom(s2c_RequestFreeCharge_ACK from) {
      if(from == this) {
        return;
      }
      SetSuccess(from.GetSuccess());
    }

    public bool Serialize(Stream stream) {
      BinaryWriter writer = new BinaryWriter(stream);
      // The helper is given an int, so the code is written as its numeric value, for example
      // LOGIN_DB_WRONG_PWD as 1104.
      int success__ = (int)success_;
      if(!SpringCat.NET.Wave.Internal.Serialize(writer, success__)) {
        return false;
      }
      return true;
    }

    public bool Deserialize(Stream stream) {
      BinaryReader reader = new BinaryReader(stream);
      int success__ = 0;
      if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref success__)) {
        return false;
      }
      // Any int read here converts without a check, so 42 becomes (RESULT)42, a value with no
      // named member.
      success_ = (RESULT)success__;
      return true;
    }

    public RESULT GetSuccess() {
      return success_;
    }

    public void SetSuccess(RESULT value) {
      success_ = value;
    }

  }
}
