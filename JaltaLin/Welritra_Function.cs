/*
 * Text and number helpers: date reformatting, lenient parsing, a one-line file read and write for
 * a stored number string, and Thai-aware counting and line splitting. ReadNo1 and WriteNo1 share
 * only the file path the caller passes in. ThaiLength and ThaiAText both skip the same marks from
 * aRplText when counting.
 */
using System;
using System.IO;
using System.Collections;

namespace JaltaLin
{
    public class Welritra_Function
    {
        /// <summary>
        /// Input must be 10 characters after trimming or the result is empty; dd/mm/yyyy becomes
        /// yyyy-mm-dd, a dash form turns into slash form, and anything else comes back unchanged.
        /// </summary>
        public string ConvDate(string cDate) //--- xx/xx/xxxx ให้เป็น hhhh-hh-hh
        {
            string rs = "";
            if (cDate.Trim().Length == 10)
            {
                string[] x = cDate.Split('/');
                if (x.Length >= 3)
                {
                    rs = x[2] + "-" + x[1] + "-" + x[0];
                }
                else
                {
                    x = cDate.Split('-');
                    if (x.Length >= 3)
                    {
                        rs = x[2] + "/" + x[1] + "/" + x[0];
                    }
                    else
                    {
                        rs = cDate;
                    }
                }
            }
            return rs;
        }
        public double getDouble(string cData)
        {
            double nA = 0;
            try
            {
                // Commas are dropped first, so "1,234.5" gives 1234.5; null or unparsable text
                // yields 0.
                nA = double.Parse(cData.Trim().Replace(",", ""));
            }
            catch { }
            return nA;
        }
        public int getInt(string cData)
        {
            int nA = 0;
            try
            {
                // Decimals such as "12.5", overflow or null input all yield 0.
                nA = int.Parse(cData.Trim().Replace(",", ""));
            }
            catch { }
            return nA;
        }
        public string ReadNo1(string cFile)
        {
            // This default is kept when the file is missing, unreadable or empty, since a null
            // first line throws inside the try.
            string cNo = "00001";
            if (File.Exists(cFile))
            {
                try
                {
                    using (StreamReader myFile = new StreamReader(cFile))
                    {
                        cNo = myFile.ReadLine().Trim();
                    }
                }
                catch { }
            }
            return cNo;
        }
        public string WriteNo1(string cFile,string cNo)
        {
            try
            {
                StreamWriter myFile;
                // Overwrites the file with cNo alone; errors are swallowed and cNo is returned
                // either way.
                myFile = new StreamWriter(cFile);
                myFile.WriteLine(cNo);
                myFile.Close();
            }
            catch { }
            return cNo;
        }
        public int ThaiLength(string cValue)
        {
            string[] aRplText = { "อุ", "อู", "อึ", "อั", "อ๊", "อี", "อํ", "อ้", "อ็", "อ๋", "อ่", "อิ", "อื", "อ์", "อฺ" };
            string cLeng = cValue.Trim();
            for (int nt = 0; nt < aRplText.Length; nt++)
            {
                // Strips the mark after the first character of each entry, so these marks add
                // nothing to the length.
                cLeng = cLeng.Replace(aRplText[nt].Substring(1, 1), "");
            }
            return cLeng.Length;
        }
        /// <summary>
        /// Splits cValue into pieces of about nNum counted characters, preferring breaks at a
        /// space, a comma or another character from cAdd.
        /// </summary>
        public ArrayList ThaiAText(string cValue, int nNum)
        {
            ArrayList aData = new ArrayList();
            string[] aRplText = { "อุ", "อู", "อึ", "อั", "อ๊", "อี", "อํ", "อ้", "อ็", "อ๋", "อ่", "อิ", "อื", "อ์", "อฺ" };
            string cText = "";
            string cAdd = " เโแไใ,";
            int nCancel = -1;
            int nLength = 0;
            string cLang = "";
            string cData = "";
            for (int n = 0; n < aRplText.Length; n++)
            {
                cText += aRplText[n].Substring(1, 1);
            }
            for (int i = 0; i < cValue.Length; i++)
            {
                cLang = cValue.Substring(i, 1);
                if(cAdd.IndexOf(cLang) >= 0)
                {
                    nCancel = i;
                    // Within 5 of the limit, a break character closes the current piece and starts
                    // the next one, e.g. nNum 10 with 6 counted leaves 4.
                    if(nNum - nLength <= 5)
                    {
                        aData.Add(cData);
                        cData = "";
                        nLength = 0;
                    }
                }
                if (cText.IndexOf(cLang) < 0)
                {
                    nLength++;
                }
                cData += cLang;
                if(nLength >= nNum)
                {
                    cLang = "-";
                    if(i<cValue.Length-1)
                    {
                        cLang = cValue.Substring(i + 1, 1);
                    }
                    // At the limit, the piece is cut only before a break character or once it is 5
                    // over, so with nNum 10 a piece holds at most 15 counted characters.
                    if((cText.IndexOf(cLang) < 0 && cAdd.IndexOf(cLang) >= 0) || nLength - nNum >= 5)
                    {
                        aData.Add(cData);
                        cData = "";
                        nLength = 0;
                    }
                }
            }
            if(cData.Length > 0)
            {
                // Whatever remains becomes the last piece.
                aData.Add(cData);
            }
            return aData;
        }
        public Welritra_Function()
        {
        }
    }
}
