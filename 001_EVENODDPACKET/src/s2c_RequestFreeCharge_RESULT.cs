/*
 * Defines the server's result for a free-charge request, carrying a RESULT code and the user's
 * point total as an int. The copy constructor, Clone and CopyFrom merge both fields through
 * MergeFrom. CopyFrom clears first, which gives SUCCESS and 0. Serialize writes the code as an int
 * and then the points. Deserialize reads them back in the same order and returns false at the
 * first helper failure. Size adds a fixed 4 for the code to the library's size for the points.
 */
using System.IO;
using System.Runtime.CompilerServices;
using SpringCat.NET.Wave;

namespace EVENODD_PACKET
{
  public class s2c_RequestFreeCharge_RESULT : IObjectBase
  {
    private RESULT success_ ;
    private int userPoint_ ;

    public s2c_RequestFreeCharge_RESULT() {
    }

    public s2c_RequestFreeCharge_RESULT(s2c_RequestFreeCharge_RESULT from) 
    {
      MergeFrom(from);
    }

    static TypeInfo s2c_RequestFreeCharge_RESULTTypeInfo_ = new TypeInfo(219679060u,"EVENODD_PACKET.s2c_RequestFreeCharge_RESULT");

    public static TypeInfo StaticTypeInfo() {
      return s2c_RequestFreeCharge_RESULTTypeInfo_ ;
    }

    public TypeInfo RuntimeTypeInfo() {
      return StaticTypeInfo();
    }

    public IObjectBase NewInstance() {
      return new s2c_RequestFreeCharge_RESULT();
    }

    public IObjectBase Clone() {
      return new s2c_RequestFreeCharge_RESULT(this);
    }

    public void Clear() {
      success_ = RESULT.SUCCESS;
      // Zero points and SUCCESS are also the values a newly built instance holds, since C#
      // defaults the int and enum fields to zero.
      userPoint_ = 0;
    }

    public bool Initialized() {
      return true;
    }

    public int Size() {
      int tmpSize = 0;
      // This 4 covers the result code. The point total is sized by the library helper on the next
      // line.
      tmpSize += 4;
      tmpSize += SpringCat.NET.Wave.Internal.Size(userPoint_);
      return tmpSize;
    }

    public void CopyFrom(IObjectBase from) {
      CopyFrom((s2c_RequestFreeCharge_RESULT)from);
    }

    public void CopyFrom(s2c_RequestFreeCharge_RESULT from) {
      if(from == this) {
        return;
      }
      Clear();
      MergeFrom(from);
    }

    public void MergeFrom(IObjectBase from) {
      MergeFrom((s2c_RequestFreeCharge_RESULT)from);
    }

    public void MergeFrom(s2c_RequestFreeCharge_RESULT from) {
      if(from == this) {
        return;
      }
      SetSuccess(from.GetSuccess());
      SetUserPoint(from.GetUserPoint());
    }

    public bool Serialize(Stream stream) {
      BinaryWriter writer = new BinaryWriter(stream);
      int success__ = (int)success_;
      if(!SpringCat.NET.Wave.Internal.Serialize(writer, success__)) {
        return false;
      }
      // The points come after the code, and Deserialize must read them in that same order, or each
      // value would land in the other's field.
      if(!SpringCat.NET.Wave.Internal.Serialize(writer, userPoint_)) {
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
      // The code is stored before the points are read, so a failure on the second read returns
      // false with success_ already replaced and userPoint_ possibly changed.
      success_ = (RESULT)success__;
      if(!SpringCat.NET.Wave.Internal.Deserialize(reader, ref userPoint_)) {
        return false;
      }
      return true;
    }

    public RESULT GetSuccess() {
      return success_;
    }

    public void SetSuccess(RESULT value) {
      success_ = value;
    }

    public int GetUserPoint() {
      return userPoint_;
    }

    /// <summary>
    /// Any int is accepted, including negatives and zero.
    /// </summary>
    public void SetUserPoint(int value) {
      userPoint_ = value;
    }

  }
}
