/*
 * Formats a number that is kept both as an int and as a double. A constructor or setValue stores
 * it, and the get methods format the stored copy. The overloads that take an argument store it
 * first.
 */
using System;

namespace JaltaLin
{
    public class Str
    {
        private int nNumI = 0;
        private double nNumD = 0;
        public Str() {
            nNumI = 0;
            nNumD = 0;
        }
        public Str(int nNum) {
            nNumI= nNum;
            nNumD = nNum;
        }
        public Str(double nNum) {
            // The cast truncates toward zero, so 2.7 gives 2 and -2.7 gives -2. A double beyond
            // the int range gives an unspecified value.
            nNumI = (int)nNum;
            nNumD = nNum;
        }
        public void setValue(int nNum) {
            nNumI = nNum;
            nNumD = nNum;
        }
        public void setValue(double nNum) {
            nNumI = (int)nNum;
            nNumD = nNum;
        }
        public string getDoubleString(double nNum) {
            this.setValue(nNum);
            return getDoubleString();
        }
        public string getDoubleString() {
            // Groups thousands and keeps two decimals, so 1234567.891 gives "1,234,567.89". The
            // separators follow the current culture.
            return nNumD.ToString("#,###,###,##0.00").Trim();
        }
        public string getIntString(int nNum) {
            this.setValue(nNum);
            return getIntString();
        }
        public string getIntString() {
            // No grouping, so 1234567 gives "1234567".
            return nNumI.ToString("0").Trim();
        }
        public string getIntString2(int nNum)
        {
            this.setValue(nNum);
            return getIntString2();
        }
        public string getIntString2()
        {
            // Grouped whole number, so 1234567 gives "1,234,567".
            return nNumI.ToString("#,###,###,##0").Trim();
        }
    }
}
