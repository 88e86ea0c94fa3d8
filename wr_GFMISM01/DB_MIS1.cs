/*
 * Oracle database type that calls setClass with WS_WRS1 and DB_MIS1.
 */
using wr_Lib1;

namespace wr_GFMISM01
{
    public class DB_MIS1 : DB_ORACLE
    {
        public DB_MIS1() : base()
        {
            setClass("WS_WRS1", "DB_MIS1");
        }
    }
}
