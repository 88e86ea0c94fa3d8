// Stands in for Microsoft Office (Excel and Word) as the programs drive it through Microsoft.Office.Interop.Excel/.Word.
//
// Nothing is drawn or printed: an open workbook or document is written out as a UTF-8 text file
// named after its file with ".txt" appended ("C:\GrowAccount\Reports\x_p.xls" -> "C:\GrowAccount\Reports\x_p.xls.txt",
// on Linux a file of that name in the working directory), overwritten each time it is written.
// When it is written:
//   Excel - when Application.Visible is set true, and after every change while it is visible;
//           after Application.Quit() nothing more is written.
//   Word  - on Document.Save() and Document.PrintOut(), when Application.Visible is set true,
//           and after every change while it is visible.
// Excel text: for each sheet, in the order the program first reached it, a line "[<sheet name>]",
//   then one line per written cell in row, then column order: "R<row>C<col>\t<value>".
//   A workbook opened from a template starts with no cells. Numbers are written with the invariant
//   culture, dates as yyyy-MM-dd (Gregorian, with " HH:mm:ss" when there is a time of day).
// Word text: the document text (the template file's text, after Find.Execute replacements), then one
//   line per written table cell "T<t>R<r>C<c>\t<text>" (a cell of a table nested in a cell continues the
//   key: "T2R4C2T1R1C3\t<text>"), then one line per written shape "S<n>\t<text>", in numeric order.
// In values and cell/shape texts a line break is written as "\n" (two characters).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop
{
    internal static class OfficeText
    {
        public static void Write(string cFile, string cText)
        {
            File.WriteAllText(cFile + ".txt", cText, new UTF8Encoding(false));
        }

        public static string OneLine(string cText)
        {
            return cText.Replace("\r\n", "\\n").Replace("\r", "\\n").Replace("\n", "\\n");
        }

        public static bool IsMissing(object oValue)
        {
            return oValue == null || oValue is System.Reflection.Missing;
        }
    }

    // Orders keys such as "T2R10C1" with their numbers compared as numbers.
    internal class NumberOrder : IComparer<string>
    {
        public int Compare(string a, string b)
        {
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (isDigit(a[i]) && isDigit(b[j]))
                {
                    int i2 = i, j2 = j;
                    while (i2 < a.Length && isDigit(a[i2])) i2++;
                    while (j2 < b.Length && isDigit(b[j2])) j2++;
                    int n = long.Parse(a.Substring(i, i2 - i), System.Globalization.CultureInfo.InvariantCulture).CompareTo(long.Parse(b.Substring(j, j2 - j), System.Globalization.CultureInfo.InvariantCulture));
                    if (n != 0) return n;
                    i = i2; j = j2;
                }
                else
                {
                    if (a[i] != b[j]) return a[i].CompareTo(b[j]);
                    i++; j++;
                }
            }
            return (a.Length - i).CompareTo(b.Length - j);
        }

        private static bool isDigit(char c)
        {
            return c >= '0' && c <= '9';
        }
    }
}
