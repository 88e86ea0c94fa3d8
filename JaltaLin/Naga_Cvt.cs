/*
 * Turns a reference of the form "ฎ.<digits>/<digits>" into a compact code. Any other input is
 * returned unchanged, and so is an input whose middle part does not parse as an int. A null input
 * throws before the guard.
 */
using System;

namespace JaltaLin
{
    public class Naga_Cvt
    {
        public string getDeeKaP(string cNo)
        {
            string ret = cNo;

            if(cNo.Length > 0 && cNo.Substring(0,1) == "ฎ")
            {
                int i1 = cNo.IndexOf(".");
                int i2 = cNo.IndexOf("/");
                if(i1 > 0 && i2 > i1)
                {
                    try
                    {
                        string cAmp = cNo.Substring(i1 + 1, i2 - i1 - 1);
                        string cNum = cNo.Substring(i2 + 1, cNo.Length - i2 - 1);
                        string cNum_s = "";
                        if (cNum.Length > 2) cNum_s = cNum.Substring(2);
                        if (cNum.Length >= 2) cNum = cNum.Substring(0, 2);
                        // Adding 10000000 and dropping the first character zero-pads to seven
                        // digits. For example, "ฎ.629/2561" gives cAmp "0000629", cNum "25" and
                        // cNum_s "61", so ret is "P25000062961".
                        cAmp = (10000000 + int.Parse(cAmp)).ToString().Substring(1, 7);
                        ret = "P" + cNum + cAmp + cNum_s;
                    } catch
                    {
                    }
                }
            }
//            ฎ.629/2561

            return ret;
        }
    }
}
