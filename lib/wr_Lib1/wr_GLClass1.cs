using System.Collections;

namespace wr_Lib1
{
    /// <summary>
    /// Account balances for the posting check: each chart account gets the amounts brought forward
    /// (AddIncome) and posted in the round (AddPost); CalculateAccount adds every account's amounts
    /// into its main account (and that one's main, and so on) and works out the balance.
    /// getBalanceAmount: [0] brought forward Dr, [1] brought forward Cr, [2] posted Dr, [3] posted Cr,
    /// [4] balance Dr, [5] balance Cr.
    /// </summary>
    public class wr_GLClass1
    {
        private ArrayList aAccountNo = new ArrayList();
        private ArrayList aAccountMain = new ArrayList();
        private ArrayList aDescript = new ArrayList();
        private ArrayList aAmount = new ArrayList();     // double[4] as added
        private ArrayList aBalance = new ArrayList();    // double[6] after CalculateAccount
        private Hashtable hIndex = new Hashtable();

        public void AddAccount(string cAccountNo, string cAccountMain, double nIncomeDr, double nIncomeCr,
            double nPostDr, double nPostCr, string[] aText)
        {
            hIndex[cAccountNo.Trim()] = aAccountNo.Count;
            aAccountNo.Add(cAccountNo);
            aAccountMain.Add(cAccountMain.Trim());
            aDescript.Add(aText);
            aAmount.Add(new double[] { nIncomeDr, nIncomeCr, nPostDr, nPostCr });
            aBalance.Add(new double[6]);
        }

        // An account that is not in the chart is left out.
        public void AddIncome(string cAccountNo, double nDr, double nCr)
        {
            add(cAccountNo, 0, nDr, nCr);
        }

        public void AddPost(string cAccountNo, double nDr, double nCr)
        {
            add(cAccountNo, 2, nDr, nCr);
        }

        public void CalculateAccount()
        {
            for (int i = 0; i < aAccountNo.Count; i++) aBalance[i] = new double[6];
            for (int i = 0; i < aAccountNo.Count; i++)
            {
                double[] aAdd = (double[])aAmount[i];
                Hashtable hSeen = new Hashtable();
                object oAt = i;
                while (oAt != null && !hSeen.ContainsKey(oAt))
                {
                    hSeen[oAt] = true;
                    double[] aTotal = (double[])aBalance[(int)oAt];
                    for (int k = 0; k < 4; k++) aTotal[k] += aAdd[k];
                    oAt = hIndex[(string)aAccountMain[(int)oAt]];
                }
            }
            foreach (double[] aTotal in aBalance)
            {
                double nNet = aTotal[0] + aTotal[2] - aTotal[1] - aTotal[3];
                aTotal[4] = nNet > 0 ? nNet : 0;
                aTotal[5] = nNet < 0 ? -nNet : 0;
            }
        }

        public int getCount()
        {
            return aAccountNo.Count;
        }

        public string getAccountNo(int nIndex)
        {
            return (string)aAccountNo[nIndex];
        }

        public string[] getDescript(int nIndex)
        {
            return (string[])aDescript[nIndex];
        }

        public double[] getBalanceAmount(int nIndex)
        {
            return (double[])aBalance[nIndex];
        }

        private void add(string cAccountNo, int nAt, double nDr, double nCr)
        {
            object oIndex = hIndex[cAccountNo.Trim()];
            if (oIndex == null) return;
            double[] aAdd = (double[])aAmount[(int)oIndex];
            aAdd[nAt] += nDr;
            aAdd[nAt + 1] += nCr;
        }
    }
}
