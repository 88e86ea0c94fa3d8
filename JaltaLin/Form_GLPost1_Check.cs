/*
 * Builds a report that checks general-ledger postings for chosen budget types, departments, fund
 * centers and an accounting round, and writes the results into an Excel workbook. On load, four
 * lookup queries fill three checked lists and a round combo box, and also fill aRound with the
 * "year-round" keys that the click handler searches. Clicking the report button turns the checked
 * items into quoted SQL IN lists and loads the whole account chart into a wr_GLClass1. It then
 * adds amounts from earlier rounds and from the chosen round, lets that object compute balances,
 * and copies non-zero rows into a copy of a template sheet. The click handler reads aRound and the
 * list contents, so the Load handler must have run first.
 */
namespace JaltaLin
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using wr_Lib1;
    using wr_Lib1.msOffice;
    using wr_GFMISM01;

    /// <summary>
    /// Windows form based on wr_FormTemplate1; cBudgetYear, cRoundNo and cBudgetType_Id are not
    /// declared here and are read from that base class.
    /// </summary>
    public class Form_GLPost1_Check : wr_FormTemplate1
    {
        /// <summary>
        /// Report button; its click runs the whole query-and-export path in RepGen1_Click.
        /// </summary>
        private Button RepGen1;
        /// <summary>
        /// Checked list of budget types; the click handler takes the first character of each item
        /// text as the id with Substring(0, 1).
        /// </summary>
        private CheckedListBox listBudgetType;
        /// <summary>
        /// Fund center list; the click handler reads the first five characters of each item as the
        /// id.
        /// </summary>
        private CheckedListBox listFundCenter;
        /// <summary>
        /// Department list; same five-character id prefix rule as the fund center list.
        /// </summary>
        private CheckedListBox listDepartment;
        /// <summary>
        /// Round selector; items have the form "year-round == x - y", and only text longer than 30
        /// characters is treated as a chosen round.
        /// </summary>
        private ComboBox accRound;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Holds "year-round" keys in the same order as the accRound items, so an index found here
        /// also points at the matching combo item; created in the Load handler.
        /// </summary>
        private ArrayList aRound;

        /// <summary>
        /// Only builds the controls; data is loaded later by the Load event handler.
        /// </summary>
        public Form_GLPost1_Check()
        {

            InitializeComponent();
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            RepGen1 = new System.Windows.Forms.Button();
            listBudgetType = new CheckedListBox();
            listFundCenter = new CheckedListBox();
            listDepartment = new CheckedListBox();
            accRound = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            SuspendLayout();
            // 
            // RepGen1
            // 
            RepGen1.Location = new Point(336, 264);
            RepGen1.Name = "RepGen1";
            RepGen1.Size = new Size(168, 40);
            RepGen1.TabIndex = 4;
            RepGen1.Text = "ออกรายงาน";
            RepGen1.Click += new EventHandler(RepGen1_Click);
            // 
            // listBudgetType
            // 
            listBudgetType.Location = new Point(8, 32);
            listBudgetType.Name = "listBudgetType";
            listBudgetType.Size = new Size(264, 128);
            listBudgetType.TabIndex = 0;
            // 
            // listFundCenter
            // 
            listFundCenter.Location = new Point(8, 200);
            listFundCenter.Name = "listFundCenter";
            listFundCenter.Size = new Size(264, 128);
            listFundCenter.TabIndex = 2;
            // 
            // listDepartment
            // 
            listDepartment.Location = new Point(280, 32);
            listDepartment.Name = "listDepartment";
            listDepartment.Size = new Size(288, 128);
            listDepartment.TabIndex = 1;
            // 
            // accRound
            // 
            accRound.Location = new Point(280, 200);
            accRound.Name = "accRound";
            accRound.Size = new Size(280, 37);
            accRound.TabIndex = 3;
            // 
            // label1
            // 
            label1.Location = new Point(8, 8);
            label1.Name = "label1";
            label1.Size = new Size(136, 23);
            label1.TabIndex = 5;
            label1.Text = "เลือก งบประมาณ";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Location = new Point(280, 8);
            label2.Name = "label2";
            label2.Size = new Size(136, 23);
            label2.TabIndex = 6;
            label2.Text = "เลือก หน่วยงาน";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.Location = new Point(8, 176);
            label3.Name = "label3";
            label3.Size = new Size(136, 23);
            label3.TabIndex = 7;
            label3.Text = " เลือก ศูนย์ต้นทุน";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.Location = new Point(280, 176);
            label4.Name = "label4";
            label4.Size = new Size(136, 23);
            label4.TabIndex = 8;
            label4.Text = " เลือก รอบบัญชี";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Form_GLPost1_Check
            // 
            AutoScaleBaseSize = new Size(7, 30);
            ClientSize = new Size(576, 334);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(accRound);
            Controls.Add(listDepartment);
            Controls.Add(listFundCenter);
            Controls.Add(listBudgetType);
            Controls.Add(RepGen1);
            Font = new Font("CordiaUPC", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_GLPost1_Check";
            Text = "การตรวจสอบยอดการลงบัญชี";
            Load += new EventHandler(Form_GLPost1_Check_Load);
            ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Reads the controls, runs up to three queries (account chart, optional earlier rounds,
        /// chosen round) and writes the result to Excel on the UI thread.
        /// </summary>
        private void RepGen1_Click(object sender, System.EventArgs e)
        {
            string
           strSql, Msg;
            string
                strBudget_Id, strDep_Id, strFundCenter_Id, strRound_No, strRound_No1, strItem;
            string[]
          strResult,
         strDescript;

            int
                i, RecCount;
            double[]
                dblBalance;

            // //////////////////////////  Get Data Desplay /////////////////////////
            strBudget_Id = "";
            // Joins the checked budget items into a quoted, comma-separated list; for example,
            // items "1 A" and "2 B" give ('1','2'), and with nothing checked the result is "()".
            // Single quotes are doubled, as SQL needs for quotes inside a literal.
            for (i = 0; i < listBudgetType.CheckedItems.Count; i++)
            {
                strRound_No1 = listBudgetType.CheckedItems[i].ToString();
                if (i > 0)
                    strBudget_Id += ",";
                strBudget_Id += "'" + strRound_No1.Substring(0, 1).Replace("'", "''") + "'";
            }
            strBudget_Id = "(" + strBudget_Id + ")";

            strDep_Id = "";
            // Same pattern for departments, using the first five characters of each item as the
            // id.
            for (i = 0; i < listDepartment.CheckedItems.Count; i++)
            {
                strRound_No1 = listDepartment.CheckedItems[i].ToString();
                if (i > 0)
                    strDep_Id += ",";
                strDep_Id += "'" + strRound_No1.Substring(0, 5).Replace("'", "''") + "'";
            }
            strDep_Id = "(" + strDep_Id + ")";

            strFundCenter_Id = "";
            // Same pattern for fund centers, with the five-character prefix.
            for (i = 0; i < listFundCenter.CheckedItems.Count; i++)
            {
                strRound_No1 = listFundCenter.CheckedItems[i].ToString();
                if (i > 0)
                    strFundCenter_Id += ",";
                strFundCenter_Id += "'" + strRound_No1.Substring(0, 5).Replace("'", "''") + "'";
            }
            strFundCenter_Id = "(" + strFundCenter_Id + ")";

            // An empty strRound_No means there is no earlier-round range; it stays empty unless a
            // round after the first combo entry is chosen.
            strRound_No = "";
            // When the combo text is not a full item, the base-class year and round values are
            // used as the current round.
            strRound_No1 = "'" + cBudgetYear + cRoundNo + "'";
            // A length over 30 marks the text as a full combo item rather than empty or typed
            // text.
            if (accRound.Text.Trim().Length > 30)
            {
                strItem = accRound.Text.Trim();
                // Drops the hyphen, so "1234-05 == ..." gives '123405', matching the
                // Budget_Year+Round_No concatenation compared in SQL.
                strRound_No1 = "'" + (accRound.Text.Substring(0, 4) + accRound.Text.Substring(5, 2)).Replace("'", "''") + "'";

                // Searches aRound for the "1234-05" prefix. BinarySearch needs aRound in sorted
                // string order and returns the index, or a negative number when the key is not
                // found.
                RecCount = aRound.BinarySearch(accRound.Text.Substring(0, 7));
                // Index 0 and not-found both skip the range; for index 3, the range runs from item
                // 0 to item 2, which covers every round before the chosen one.
                if (RecCount > 0)
                {
                    strItem = accRound.Items[0].ToString().Trim();
                    // Builds " 'first' and 'last' " for the SQL BETWEEN; the opening quote is
                    // added here and the rest on the next lines.
                    strRound_No = " '" + (strItem.Substring(0, 4) + strItem.Substring(5, 2)).Replace("'", "''");
                    strItem = accRound.Items[RecCount - 1].ToString().Trim();
                    strRound_No += "' and '" + (strItem.Substring(0, 4) + strItem.Substring(5, 2)).Replace("'", "''") + "' ";
                }
            }

            // /////////////////////// Get All Account /////////////////////

            Cursor = Cursors.WaitCursor;
            // Loads the full account chart in Account_No order, so every account gets an entry
            // even when it has no postings.
            System.Data.DataSet
                ds = new DB_MIS1().DataSetSelect(
                "select * from mis.AccountChart order by Account_No "
                );
            Cursor = Cursors.Default;
            if (ds.Tables.Count > 0)
            {
                wr_GLClass1
                    objGLClass = new wr_GLClass1();
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Description array: [0] is the account name, [1] a fixed "-", and [2]
                    // Set_Post, which later decides the second block in the sheet.
                    strResult = new string[3];
                    strResult[0] = ds.Tables[0].Rows[i]["Account_Name"].ToString();
                    strResult[1] = "-";
                    strResult[2] = ds.Tables[0].Rows[i]["Set_Post"].ToString();
                    // Registers the account with its Account_Main value and four zero starting
                    // amounts.
                    objGLClass.AddAccount(
                        ds.Tables[0].Rows[i]["Account_No"].ToString(),
                        ds.Tables[0].Rows[i]["Account_Main"].ToString(),
                        0, 0, 0, 0, strResult);
                }
                ds.Clear();

                // //////////////////////// Check Balance Amount //////////
                if (strRound_No.Trim().Length > 0)
                {
                    // Earlier rounds: every matching item line in the range goes through
                    // AddIncome, whatever its PostType_Id. Lines whose head has Chk x or X are
                    // excluded, and so are items with no head, because a NULL Chk fails the NOT IN
                    // test.
                    strSql = "SELECT   mis.GL_Book1_Item.GLBook_No, mis.GL_Book1_Item.Account_No, mis.GL_Book1_Item.Description, mis.GL_Book1_Item.DR_Amount, ";
                    strSql += "  mis.GL_Book1_Item.CR_Amount, mis.GL_Book1_Item.BudgetType_Id, mis.GL_Book1_Item.Dep_Id, mis.GL_Book1_Item.FundCenter_Id, ";
                    strSql += "  mis.GL_Book1_Head.GLBook_Date, mis.GL_Book1_Head.GLBook_Voucher, mis.GL_Book1_Head.GLBook_Description, ";
                    strSql += "  mis.GL_Book1_Head.PostType_Id, mis.GL_Book1_Head.User_Id, mis.GL_Book1_Head.Chk ";
                    strSql += "FROM mis.GL_Book1_Item LEFT OUTER JOIN ";
                    strSql += "  mis.GL_Book1_Head ON mis.GL_Book1_Item.GLBook_No = mis.GL_Book1_Head.GLBook_No ";
                    strSql += "WHERE mis.GL_Book1_Item.BudgetType_Id in " + strBudget_Id + " ";
                    strSql += " and mis.GL_Book1_Item.Dep_Id in " + strDep_Id + " ";
                    strSql += " and mis.GL_Book1_Item.FundCenter_Id in " + strFundCenter_Id + " ";
                    strSql += " and ((Budget_Year+Round_No) between " + strRound_No + ") ";
                    strSql += " and mis.GL_Book1_Head.Chk not in ('x','X') ";

                    Cursor = Cursors.WaitCursor;
                    ds = new DB_MIS1().DataSetSelect(strSql);
                    Cursor = Cursors.Default;
                    // Amount text must parse as a number; an empty or non-numeric DR_Amount or
                    // CR_Amount makes double.Parse throw and ends the handler.
                    if (ds.Tables.Count > 0)
                        for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                            objGLClass.AddIncome(
                                ds.Tables[0].Rows[i]["Account_No"].ToString(),
                                double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString().Trim()),
                                double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString().Trim()));
                    ds.Clear();
                }

                // ///////////////////////////////////////////////////////////
                strSql = "SELECT   mis.GL_Book1_Item.GLBook_No, mis.GL_Book1_Item.Account_No, mis.GL_Book1_Item.Description, mis.GL_Book1_Item.DR_Amount, ";
                strSql += "  mis.GL_Book1_Item.CR_Amount, mis.GL_Book1_Item.BudgetType_Id, mis.GL_Book1_Item.Dep_Id, mis.GL_Book1_Item.FundCenter_Id, ";
                strSql += "  mis.GL_Book1_Head.GLBook_Date, mis.GL_Book1_Head.GLBook_Voucher, mis.GL_Book1_Head.GLBook_Description, ";
                strSql += "  mis.GL_Book1_Head.PostType_Id, mis.GL_Book1_Head.User_Id, mis.GL_Book1_Head.Chk ";
                strSql += "FROM mis.GL_Book1_Item LEFT OUTER JOIN ";
                strSql += "  mis.GL_Book1_Head ON mis.GL_Book1_Item.GLBook_No = mis.GL_Book1_Head.GLBook_No ";
                strSql += "WHERE mis.GL_Book1_Item.BudgetType_Id in " + strBudget_Id + " ";
                strSql += " and mis.GL_Book1_Item.Dep_Id in " + strDep_Id + " ";
                strSql += " and mis.GL_Book1_Item.FundCenter_Id in " + strFundCenter_Id + " ";
                strSql += " and ((Budget_Year+Round_No)=" + strRound_No1 + ") ";
                strSql += " and mis.GL_Book1_Head.Chk not in ('x','X') ";

                Cursor = Cursors.WaitCursor;
                ds = new DB_MIS1().DataSetSelect(strSql);
                Cursor = Cursors.Default;
                // In the chosen round, lines with PostType_Id "0" go to AddIncome and all others
                // to AddPost, so the two kinds are kept apart in the balances.
                if (ds.Tables.Count > 0)
                    for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                        if (ds.Tables[0].Rows[i]["PostType_Id"].ToString() == "0")
                            objGLClass.AddIncome(
                                ds.Tables[0].Rows[i]["Account_No"].ToString(),
                                double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString().Trim()),
                                double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString().Trim()));
                        else
                            objGLClass.AddPost(
                                ds.Tables[0].Rows[i]["Account_No"].ToString(),
                                double.Parse(ds.Tables[0].Rows[i]["DR_Amount"].ToString().Trim()),
                                double.Parse(ds.Tables[0].Rows[i]["CR_Amount"].ToString().Trim()));
                // Must run after all AddIncome and AddPost calls, so that getBalanceAmount reads
                // the computed figures.
                objGLClass.CalculateAccount();

                // /////////////////////////////////// Copy And Add Data /////////////

                Msg = new ProjectPublicDatas().getReportsPath() + @"CheckPost_p.xls";
                new Naga_OfficeLib1.Naga_File().CopyFile(new ProjectPublicDatas().getReportsPath() + @"CheckPost.xls",
                    Msg, true);

                msExcel
                    objTemp;
                objTemp = new msExcel();
                // Writes go to the "PostAccount" sheet of the copy.
                objTemp.Open(Msg, "PostAccount");

                // RecCount counts rows in the left block (columns 1–10) and RecCount1 counts rows
                // in the right block (columns 11–18); both blocks start at sheet row 5.
                RecCount = 0;
                int RecCount1 = 0;
                for (i = 0; i < objGLClass.getCount(); i++)
                {
                    dblBalance = objGLClass.getBalanceAmount(i);
                    strDescript = objGLClass.getDescript(i);
                    // Skips accounts whose first four balance entries are all zero; entries 4 and
                    // 5 are written but not tested.
                    if (!((dblBalance[0] == 0) && (dblBalance[1] == 0) && (dblBalance[2] == 0) && (dblBalance[3] == 0)))
                    {
                        objTemp.Cells(RecCount + 5, 1, objGLClass.getAccountNo(i));
                        objTemp.Cells(RecCount + 5, 2, strDescript[0]);
                        objTemp.Cells(RecCount + 5, 3, dblBalance[0].ToString());
                        objTemp.Cells(RecCount + 5, 4, dblBalance[1].ToString());
                        objTemp.Cells(RecCount + 5, 5, dblBalance[2].ToString());
                        objTemp.Cells(RecCount + 5, 6, dblBalance[3].ToString());
                        objTemp.Cells(RecCount + 5, 7, dblBalance[4].ToString());
                        objTemp.Cells(RecCount + 5, 8, dblBalance[5].ToString());
                        objTemp.Cells(RecCount + 5, 10, strDescript[2].ToString());
                        // Accounts with Set_Post "1" and a non-zero entry 2 or 3 are also listed
                        // in the right block. Their own counter packs them without gaps, so the
                        // third such account goes to row 7.
                        if (strDescript[2].ToString().Equals("1"))
                            if ((dblBalance[2] != 0) || (dblBalance[3] != 0))
                            {
                                objTemp.Cells(RecCount1 + 5, 11, objGLClass.getAccountNo(i));
                                objTemp.Cells(RecCount1 + 5, 12, strDescript[0]);
                                objTemp.Cells(RecCount1 + 5, 13, dblBalance[0].ToString());
                                objTemp.Cells(RecCount1 + 5, 14, dblBalance[1].ToString());
                                objTemp.Cells(RecCount1 + 5, 15, dblBalance[2].ToString());
                                objTemp.Cells(RecCount1 + 5, 16, dblBalance[3].ToString());
                                objTemp.Cells(RecCount1 + 5, 17, dblBalance[4].ToString());
                                objTemp.Cells(RecCount1 + 5, 18, dblBalance[5].ToString());
                                RecCount1++;
                            }
                        RecCount++;
                    }
                }
            }
            // At this point ds holds the chosen-round result, or the account chart if that query
            // returned no tables.
            ds.Clear();
        }

        /// <summary>
        /// aRound must exist before Load_Datas appends to it, and each load starts with a fresh
        /// list.
        /// </summary>
        private void Form_GLPost1_Check_Load(object sender, EventArgs e)
        {
            aRound = new ArrayList();
            Load_Datas();
        }
        /// <summary>
        /// Fills all four selectors from lookup tables; each query result is turned into rows of
        /// strings indexed by column position.
        /// </summary>
        private void Load_Datas()
        {
            Cursor = Cursors.WaitCursor;
            string[][] strResult = new wr_Functions().ConvertDataSetToStringArray(new DB_MIS1().DataSetSelect(
               "select BudgetType_Id,BudgetType_Name,BudgetSubType_Id from mis.BudgetType order by BudgetType_Id"
               ));
            Cursor = Cursors.Default;
            int i = 0;

            // /////////////////////////// Budget Type ///////////
            listBudgetType.Items.Clear();
            // Budget types whose third column equals cBudgetType_Id start checked, and the rest
            // start unchecked; item text is "id name".
            for (i = 0; i < strResult.Length; i++)
                if (strResult[i][2] == cBudgetType_Id)
                    listBudgetType.Items.Add(strResult[i][0] + " " + strResult[i][1].Trim(), true);
                else
                    listBudgetType.Items.Add(strResult[i][0] + " " + strResult[i][1].Trim(), false);

            // ///////////////////////////////// Department /////////
            Cursor = Cursors.WaitCursor;
            strResult = new wr_Functions().ConvertDataSetToStringArray(new DB_MIS1().DataSetSelect(
                "select Dep_Id,Dep_Name from mis.Department order by Dep_Id"));
            Cursor = Cursors.Default;

            listDepartment.Items.Clear();
            // Every department starts checked.
            for (i = 0; i < strResult.Length; i++)
                listDepartment.Items.Add(strResult[i][0] + " " + strResult[i][1].Trim(), true);

            // //////////////////////////////// FundCenter ////////////
            Cursor = Cursors.WaitCursor;
            strResult = new wr_Functions().ConvertDataSetToStringArray(new DB_MIS1().DataSetSelect(
                "select FundCenter_Id,FundCenter_Name from mis.FundCenter order by FundCenter_Id"));
            Cursor = Cursors.Default;

            listFundCenter.Items.Clear();
            // Every fund center starts checked.
            for (i = 0; i < strResult.Length; i++)
                listFundCenter.Items.Add(strResult[i][0] + " " + strResult[i][1].Trim(), true);

            // ////////////////////// Round ////////////
            Cursor = Cursors.WaitCursor;
            // select * relies on column order: the first two columns are joined into the
            // "year-round" key, and the third and fourth are shown after " == ".
            strResult = new wr_Functions().ConvertDataSetToStringArray(
                new DB_MIS1().DataSetSelect("select * from mis.RoundAccount order by Budget_Year,Round_No "));
            Cursor = Cursors.Default;
            accRound.Items.Clear();
            for (i = 0; i < strResult.Length; i++)
            {
                // The combo item and the aRound entry are added together so their indexes stay
                // aligned, which the click handler's BinarySearch index relies on.
                accRound.Items.Add(strResult[i][0] + "-" + strResult[i][1] + " == " +
                    strResult[i][2].Trim() + " - " + strResult[i][3].Trim());
                aRound.Add(strResult[i][0] + "-" + strResult[i][1]);
            }
        }
    }
}
