/*
 * Two DB_ORACLE subclasses whose constructors only call setClass with WS_WRS1 and their own class
 * name.
 */
using wr_Library1;
using wr_Lib1;

namespace wr_GFMISM01
{
    public class DB_TABIAN : DB_ORACLE
    {
        public DB_TABIAN() { setClass("WS_WRS1", "DB_TABIAN"); }
    }
    //-----------------------
    public class DB_FINANCE : DB_ORACLE
    {
        public DB_FINANCE() { setClass("WS_WRS1", "DB_FINANCE"); }
    }
}
