/*
 * Checks rules that need no screen: ThaiDate conversions, the SQL text wr_GenSQLStatement builds
 * and keeps through serialization, and running numbers taken under concurrent saves and failed
 * ones. The culture-sensitive tests set the thread culture and restore it in finally, so later
 * tests on that thread see the culture they started with.
 */
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using wr_GFMISM01;
using wr_Lib1.ThaiFunction;
using wr_Library1;
using Xunit;

namespace Tests
{
    public class RulesTests
    {
        [Fact]
        public void ThaiDate_ConvertsBothWays_WhateverTheCulture()
        {
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            // th-TH uses the Buddhist calendar, so the expected strings show whether ThaiDate adds
            // 543 years once only: 2024 becomes 2567.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                ThaiDate td = new ThaiDate();
                td.setDate(29, 2, 2024);
                Assert.Equal("29/02/2567", td.getThaiDate());
                Assert.Equal("2024-02-29", new ThaiDate("29/02/2567").getSqlDate());
                Assert.Equal(new System.DateTime(2024, 2, 29), td.ConvertThaiToEng("29/02/2567"));
                Assert.Equal("29  กุมภาพันธ์  2567", td.getLongThaiDate("29/02/2567"));
                // 2566 maps to 2023, which is not a leap year, so 29 February is rejected; the
                // blank mask is rejected too.
                Assert.False(td.CheckThaiDate("29/02/2566"));
                Assert.False(td.CheckThaiDate("  /  /"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        [Fact]
        public void GenSQLStatement_QuotesText_KeepsTheRunningNumberLiteral_WritesInvariantNumbers()
        {
            CultureInfo oCulture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, yet 1234.5 must appear with a point in the
            // statement.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                wr_GenSQLStatement SQL = new wr_GenSQLStatement();
                // An already quoted "'$0'" stays as written, as the running-number placeholder,
                // while other text has each quote doubled so it stays one literal.
                SQL.AddField("Refer_No", "'$0'");
                SQL.AddField("Supp_Name", "O'Neil");
                SQL.AddField("Item", "'x' or '1'='1'");
                SQL.AddField("Amount", 1234.5);
                SQL.createInsert("mis.Payable2");
                // The update holds only Remark, so each create call starts a fresh field list.
                SQL.AddField("Remark", "ok");
                SQL.createUpdate("mis.Payable2", "Refer_No='1'");
                SQL = SQL.Deserialization(SQL.Serialization());
                Assert.Equal("insert into mis.Payable2 (Refer_No,Supp_Name,Item,Amount) values ('$0','O''Neil','''x'' or ''1''=''1''',1234.5)", SQL.getStatement()[0]);
                Assert.Equal("update mis.Payable2 set Remark='ok' where Refer_No='1'", SQL.getStatement()[1]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oCulture;
            }
        }

        static object[] Save(string cItem)
        {
            wr_GenSQLStatement SQL = new wr_GenSQLStatement();
            // The 5 matches the five-digit counter seen in "69I00003".
            SQL.setRunning("69I$0", "select BudGet_Year,PY2_No from mis.RunNo", "update mis.RunNo set PY2_No=PY2_No+1", 1, 5, 1);
            SQL.AddField("Refer_No", "'$0'");
            SQL.AddField("Item", cItem);
            SQL.createInsert("mis.Payable2");
            return new DB_MIS1().SQLExecuteRun2(SQL.Serialization());
        }

        [Fact]
        public void RunningNumber_IsTakenOnceEach_AndNotWhenTheSaveFails()
        {
            Db.Reset();
            // Three saves run at once and must each take a different number, 69I00001 to 69I00003.
            Task<object[]>[] aSave = { Task.Run(() => Save("a")), Task.Run(() => Save("b")), Task.Run(() => Save("c")) };
            Task.WaitAll(aSave);
            Assert.Equal(3L, Db.Value("select count(distinct Refer_No) from mis.Payable2"));
            Assert.Equal("69I00003", Db.Value("select max(Refer_No) from mis.Payable2"));
            Db.Exec("alter table mis.Payable2 drop column Item");
            object[] aFailed = Save("d");
            // Dropping Item makes the insert fail; a 0 in the first slot marks the failed run, and
            // PY2_No staying at 3 shows the counter increment was not kept.
            Assert.Equal(0, aFailed[0]);
            Assert.Equal(3, Db.Value("select PY2_No from mis.RunNo"));
        }
    }
}
