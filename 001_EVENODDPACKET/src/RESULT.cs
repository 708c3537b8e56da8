/*
 * Lists the result codes the packets carry, with zero for success and the failures grouped by
 * range: 1000s for joining, 1100s for login, 1200s for general errors, 1300s for charging, and
 * 10000s for the database.
 */
namespace EVENODD_PACKET
{
  public enum RESULT
  {
    SUCCESS = 0,
    VERSION_INVALID = 1,
    JOIN_INVALID_ID = 1001,
    JOIN_INVALID_NAME = 1002,
    JOIN_INVALID_PWD = 1003,
    JOIN_DB_SAME_INVALID = 1005,
    JOIN_DB_SAME_ID = 1006,
    JOIN_DB_SAME_NAME = 1007,
    LOGIN_ALREADY_LOGON = 1101,
    LOGIN_DB_WRONG_ID = 1103,
    LOGIN_DB_WRONG_PWD = 1104,
    TOO_MANY_USER = 1200,
    CANNOT_DECODING = 1201,
    CANNOT_FIND_USER = 1202,
    NOT_ENOUGH_MONEY = 1204,
    CHARGE_HAS_MUCH_MONEY = 1300,
    CHARGE_IN_GAME = 1301,
    CHARGE_IN_PROCESS = 1302,
    CHARGE_DB_REQ = 1303,
    CHARGE_DB_TIME_LIMIT = 1304,
    DB_BUSY = 10001,
    DB_ERROR = 10002,
    DB_CANNOT_FIND_USER = 10003,
  }

}
