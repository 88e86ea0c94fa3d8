using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Direct access to the test database, for setting up rows and reading results.</summary>
    public static class Db
    {
        static string cConnect = ConfigurationManager.AppSettings["Connection"];

        /// <summary>A fresh schema mis, with no rows but the counters.</summary>
        public static void Reset()
        {
            Exec(System.IO.File.ReadAllText("../../../../db/mis.sql"));
        }

        public static DataTable Rows(string cSql, params object[] aValue)
        {
            using (NpgsqlConnection oConn = new NpgsqlConnection(cConnect))
            {
                NpgsqlCommand oComm = new NpgsqlCommand(cSql, oConn);
                for (int i = 0; i < aValue.Length; i++)
                {
                    oComm.Parameters.AddWithValue("p" + i, aValue[i]);
                }
                DataTable oTable = new DataTable();
                new NpgsqlDataAdapter(oComm).Fill(oTable);
                return oTable;
            }
        }

        public static object Value(string cSql, params object[] aValue)
        {
            DataTable oTable = Rows(cSql, aValue);
            return oTable.Rows.Count > 0 ? oTable.Rows[0][0] : null;
        }

        /// <summary>Runs statements; "@p0".. take the values.</summary>
        public static void Exec(string cSql, params object[] aValue)
        {
            Rows(cSql, aValue);
        }
    }

    /// <summary>
    /// Drives a screen as a user would: runs an action on a UI thread, answers each modal window
    /// that opens meanwhile (message boxes are answered Yes and their texts kept), and hands every
    /// other dialog to the test's handler.
    /// </summary>
    public static class Ui
    {
        public static List<string> aMessage = new List<string>();

        public static void Run(Action action, Action<Form> onDialog = null, DialogResult nAnswer = DialogResult.Yes)
        {
            Exception oError = null;
            Thread oThread = new Thread(() =>
            {
                List<Form> aSeen = new List<Form>();
                System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
                oTimer.Interval = 50;
                oTimer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(GetOpenForms()))
                    {
                        if (!f.Modal || !f.Visible || aSeen.Contains(f)) continue;
                        aSeen.Add(f);
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            aMessage.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) as string);
                            f.DialogResult = nAnswer;
                        }
                        else if (onDialog != null)
                        {
                            // posted, so that the dialog's own message boxes are answered too
                            Form d = f;
                            d.BeginInvoke((MethodInvoker)(() =>
                            {
                                try { onDialog(d); } catch (Exception ex) { oError = ex; }
                                if (d.Visible) d.Close();
                            }));
                        }
                        else
                        {
                            f.Close();
                        }
                    }
                };
                oTimer.Start();
                try { action(); } catch (Exception ex) { oError = ex; }
                oTimer.Stop();
            });
            aMessage.Clear();
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
            oThread.Join();
            if (oError != null) throw new Exception("UI action failed", oError);
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>Creates a form and shows it without a message loop of its own.</summary>
        public static T Show<T>(T oForm) where T : Form
        {
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        /// <summary>The text the Office stand-in wrote for cFile.</summary>
        public static string Report(string cFile)
        {
            return System.IO.File.ReadAllText(cFile + ".txt");
        }

        /// <summary>
        /// Puts the report templates where the screens read them: "C:\GrowAccount\Reports\x" is a
        /// file name in the working directory.
        /// </summary>
        public static void Templates()
        {
            foreach (string cFile in System.IO.Directory.GetFiles("../../../../JaltaLin/Reports"))
            {
                System.IO.File.Copy(cFile, @"C:\GrowAccount\Reports\" + System.IO.Path.GetFileName(cFile), true);
            }
        }

        public static object Field(object oForm, string cName)
        {
            return oForm.GetType().GetField(cName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(oForm);
        }

        public static T Control<T>(object oForm, string cName)
        {
            return (T)Field(oForm, cName);
        }

        /// <summary>Calls the handler a button is wired to.</summary>
        public static void Click(object oForm, string cHandler)
        {
            oForm.GetType().GetMethod(cHandler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(oForm, new object[] { oForm, EventArgs.Empty });
        }
    }
}
