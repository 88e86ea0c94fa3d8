/*
 * Oracle database type that calls setClass with WS_WRS1 and DB_TABIAN_SQL.
 */
using wr_Lib1;

namespace wr_GFMISM01
{
    public class DB_TABIAN_SQL : DB_ORACLE
    {
        public DB_TABIAN_SQL() : base()
        {
            setClass("WS_WRS1", "DB_TABIAN_SQL");
        }

    }
}
