/*
 * Oracle database type that calls setClass with WS_WRS1 and DB_HR.
 */
using wr_Lib1;

namespace wr_GFMISM01
{
    public class DB_HR : DB_ORACLE
    {
        public DB_HR() : base()
        {
            setClass("WS_WRS1", "DB_HR");
        }

    }
}
