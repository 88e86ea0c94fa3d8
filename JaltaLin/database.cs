/*
 * Four connection classes, each fixing its database name in the constructor: two through Connect
 * on DB_SET1 and two through setClass on DB_SQL_WS with WS_WRS1.
 */
using wr_Library1;

namespace JaltaLin
{
    public class DB_MIS54 : DB_SET1
    {
        public DB_MIS54()
        {
            Connect("DB_MIS54","0");
        }
    }
    public class DB_MIS53:DB_SET1
    {
        public DB_MIS53()
        {
            Connect("DB_MIS53", "0");
        }
    }
    public class DB_MIS54_WS:DB_SQL_WS
    {
        public DB_MIS54_WS()
        {
            setClass("WS_WRS1", "DB_MIS54");
        }
    }
    public class DB_MIS53_WS : DB_SQL_WS
    {
        public DB_MIS53_WS()
        {
            setClass("WS_WRS1", "DB_MIS53");
        }
    }
}
