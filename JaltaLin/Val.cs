/*
 * Parses typed numeric text and reformats it. A constructor or setValue stores the text trimmed
 * and without commas. Each get method then parses that stored text afresh, and the overloads that
 * take an argument store it first.
 */
using System;

namespace JaltaLin
{
    public class Val
    {
        private string cNum;
        /// <summary>
        /// The default text "0" parses to zero.
        /// </summary>
        public Val() {
            cNum = "0";
        }
        public Val(string cData) {
            // Removing ',' lets grouped input such as " 1,234.5 " parse as 1234.5. A null cData
            // throws here.
            cNum =cData.Trim().Replace(",", "");
        }
        public void setValue(string cData) {
            cNum = cData.Trim().Replace(",", "");
        }
        public double getDouble(string cData) {
            this.setValue(cData);
            return getDouble();
        }
        /// <summary>
        /// Any text that Double.Parse rejects, including an empty string, yields 0, so bad input
        /// and zero give the same result.
        /// </summary>
        public double getDouble() {
            double lResult;
            try {
                lResult = Double.Parse(cNum); 
            } catch {
                lResult = 0;
            }
            return lResult;
        }
        public int getInt(string cData) {
            this.setValue(cData);
            return getInt();
        }
        public int getInt() {
            int lResult;
            try {
                // Parsing as a double first accepts "12.9" and truncates it to 12. A value past
                // the int range is cast without a check and gives an unspecified result rather
                // than 0.
                lResult = (int)Double.Parse(cNum);
            } catch {
                lResult = 0;
            }
            return lResult;
        }
        public string getDoubleVString(string cData) {
            this.setValue(cData);
            return getDoubleString();
        }
        public string getDoubleString() {
            return getDouble().ToString("#,###,###,##0.00").Trim();
        }
        public string getDoubleVString(string cData,string cFormat) {
            this.setValue(cData);
            return getDoubleString(cFormat);
        }
        /// <summary>
        /// cFormat is any .NET numeric format string, applied in the current culture.
        /// </summary>
        public string getDoubleString(string cFormat) {
            return getDouble().ToString(cFormat).Trim();
        }
        public string getIntVString(string cData) {
            this.setValue(cData);
            return getIntString();
        }
        public string getIntString() {
            // Formats the double rather than a truncated int, and "0" rounds, so "12.6" gives "13"
            // here while getInt gives 12.
            return getDouble().ToString("0").Trim();
        }
        public string getIntVStringV2(string cData)
        {
            this.setValue(cData);
            return getIntString2();
        }
        public string getIntString2()
        {
            return getDouble().ToString("#,###,###,##0").Trim();
        }
        public string getIntString( string cFormat) {
            return getDouble().ToString(cFormat).Trim();
        }
    }
}
