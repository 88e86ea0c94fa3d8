/*
 * Oracle database type that calls setClass with WS_WRS1 and DB_EDOC.
 */
using wr_Lib1;

namespace wr_GFMISM01
{
    public class DB_EDOC : DB_ORACLE
    {
        public DB_EDOC() :base()
        {
            setClass("WS_WRS1", "DB_EDOC");
        }
    }
}
