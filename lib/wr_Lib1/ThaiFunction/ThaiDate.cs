using System;
using System.Globalization;

namespace wr_Lib1.ThaiFunction
{
    /// <summary>
    /// One day, shown as text dd/mm/yyyy in the Buddhist year (CE + 543).
    /// Worked out from DateTime's own day, month and year (always Gregorian) with invariant digits,
    /// so the thread culture (th-TH has a Buddhist calendar of its own) changes nothing.
    /// </summary>
    public class ThaiDate
    {
        private static readonly string[] aMonth = { "มกราคม", "กุมภาพันธ์", "มีนาคม", "เมษายน", "พฤษภาคม", "มิถุนายน",
            "กรกฎาคม", "สิงหาคม", "กันยายน", "ตุลาคม", "พฤศจิกายน", "ธันวาคม" };
        private DateTime dDate;
        private bool bValid;

        public ThaiDate()
        {
            setDate(DateTime.Today);
        }

        public ThaiDate(DateTime dValue)
        {
            setDate(dValue);
        }

        // "dd/mm/yyyy" in the Buddhist year; text that is no such day leaves no date (getSqlDate gives null).
        public ThaiDate(string cThaiDate)
        {
            bValid = parse(cThaiDate, out dDate);
        }

        // nYear is the Christian year, as MonthCalendar gives it.
        public void setDate(int nDay, int nMonth, int nYear)
        {
            setDate(new DateTime(nYear, nMonth, nDay));
        }

        public string getThaiDate()
        {
            if (!bValid) return "";
            return two(dDate.Day) + "/" + two(dDate.Month) + "/" + (dDate.Year + 543).ToString("0000", CultureInfo.InvariantCulture);
        }

        // yyyymmdd in the Buddhist year, to compare with dates stored as dd/mm/yyyy and rearranged in SQL.
        public string getStringThaiDate()
        {
            if (!bValid) return "";
            return (dDate.Year + 543).ToString("0000", CultureInfo.InvariantCulture) + two(dDate.Month) + two(dDate.Day);
        }

        // yyyy-mm-dd in the Christian year; null when there is no date.
        public string getSqlDate()
        {
            if (!bValid) return null;
            return dDate.Year.ToString("0000", CultureInfo.InvariantCulture) + "-" + two(dDate.Month) + "-" + two(dDate.Day);
        }

        public bool CheckThaiDate(string cThaiDate)
        {
            DateTime dValue;
            return parse(cThaiDate, out dValue);
        }

        // "dd/mm/yyyy" (Buddhist year) -> the day; it also becomes this object's date.
        public DateTime ConvertThaiToEng(string cThaiDate)
        {
            DateTime dValue;
            if (!parse(cThaiDate, out dValue)) throw new FormatException("วันที่ไม่ถูกต้อง: " + cThaiDate);
            setDate(dValue);
            return dValue;
        }

        // "yyyy-mm-dd" (Christian year) -> "dd/mm/yyyy" (Buddhist year).
        public string ConvertSqlToThai(string cSqlDate)
        {
            string[] aPart = cSqlDate.Trim().Split('-');
            if (aPart.Length != 3) throw new FormatException("วันที่ไม่ถูกต้อง: " + cSqlDate);
            return new ThaiDate(new DateTime(number(aPart[0]), number(aPart[1]), number(aPart[2]))).getThaiDate();
        }

        // "dd/mm/yyyy" -> "d  เดือน  yyyy" (Buddhist year), parts two spaces apart, so that Split(' ')
        // gives the day, month and year at 0, 2 and 4; "" when the text is no date.
        public string getLongThaiDate(string cThaiDate)
        {
            DateTime dValue;
            if (!parse(cThaiDate, out dValue)) return "";
            return dValue.Day.ToString(CultureInfo.InvariantCulture) + "  " + aMonth[dValue.Month - 1] + "  "
                + (dValue.Year + 543).ToString(CultureInfo.InvariantCulture);
        }

        private void setDate(DateTime dValue)
        {
            dDate = dValue.Date;
            bValid = true;
        }

        private static bool parse(string cThaiDate, out DateTime dValue)
        {
            dValue = DateTime.MinValue;
            if (cThaiDate == null) return false;
            string[] aPart = cThaiDate.Trim().Split('/');
            if (aPart.Length != 3 || aPart[0].Length != 2 || aPart[1].Length != 2 || aPart[2].Length != 4) return false;
            int nDay = number(aPart[0]), nMonth = number(aPart[1]), nYear = number(aPart[2]) - 543;
            if (nYear < 1 || nYear > 9999 || nMonth < 1 || nMonth > 12 || nDay < 1 || nDay > DateTime.DaysInMonth(nYear, nMonth)) return false;
            dValue = new DateTime(nYear, nMonth, nDay);
            return true;
        }

        // digits 0-9 only; anything else gives -1
        private static int number(string cText)
        {
            int nValue;
            return int.TryParse(cText, NumberStyles.None, CultureInfo.InvariantCulture, out nValue) ? nValue : -1;
        }

        private static string two(int nValue)
        {
            return nValue.ToString("00", CultureInfo.InvariantCulture);
        }
    }
}
