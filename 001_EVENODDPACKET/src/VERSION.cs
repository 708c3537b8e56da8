/*
 * Holds the packet version, whose only named value is 1.
 */
namespace EVENODD_PACKET
{
  public enum VERSION
  {
    NUMBER = 1,
  }

}
