/*
 * Turns numeric text into Thai words. getBahtText parses the text, rounds it and splits it into
 * baht and satang. words spells each part by cutting at every million and letting group read the
 * six-digit pieces.
 */
using System;
using System.Globalization;

namespace wr_Lib1.ThaiFunction
{
    /// <summary>
    /// An amount in Thai words, as written on vouchers: "หนึ่งร้อยเอ็ดบาทถ้วน", "หนึ่งร้อยเอ็ดบาทยี่สิบห้าสตางค์",
    /// "ห้าสิบสตางค์".
    /// </summary>
    public class BahtText
    {
        private static readonly string[] aDigit = { "ศูนย์", "หนึ่ง", "สอง", "สาม", "สี่", "ห้า", "หก", "เจ็ด", "แปด", "เก้า" };
        private static readonly string[] aPlace = { "", "สิบ", "ร้อย", "พัน", "หมื่น", "แสน" };

        // cAmount: a number such as "1234.50" (commas allowed)
        public string getBahtText(string cAmount)
        {
            // Text that is not a number throws here.
            decimal nAmount = decimal.Parse(cAmount.Replace(",", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture);
            string cSign = nAmount < 0 ? "ลบ" : "";
            // Halves round away from zero, so 0.125 becomes 0.13. The sign is kept apart in cSign.
            nAmount = Math.Round(Math.Abs(nAmount), 2, MidpointRounding.AwayFromZero);
            long nBaht = (long)decimal.Truncate(nAmount);
            // Satang are the two decimals as a whole number: 12.50 gives nBaht 12 and nSatang 50.
            long nSatang = (long)((nAmount - nBaht) * 100);
            // A zero amount reads as ศูนย์บาทถ้วน.
            if (nSatang == 0) return cSign + (nBaht == 0 ? aDigit[0] : words(nBaht)) + "บาทถ้วน";
            // With no baht, only the satang are read, as for 0.50.
            return cSign + (nBaht == 0 ? "" : words(nBaht) + "บาท") + words(nSatang) + "สตางค์";
        }

        private static string words(long nValue)
        {
            // 12,000,001 becomes words(12), then ล้าน, then group(1, true). Recursion handles
            // millions of millions the same way.
            if (nValue >= 1000000) return words(nValue / 1000000) + "ล้าน" + group(nValue % 1000000, true);
            return group(nValue, false);
        }

        // nValue < 1,000,000; bAfter: there are millions before it, so a lone 1 is "เอ็ด"
        private static string group(long nValue, bool bAfter)
        {
            string cText = "";
            string cDigits = nValue.ToString(CultureInfo.InvariantCulture);
            for (int i = 0; i < cDigits.Length; i++)
            {
                int nDigit = cDigits[i] - '0';
                int nPlace = cDigits.Length - 1 - i;
                // Zero digits are silent, so 105 reads หนึ่งร้อยห้า with nothing for the tens.
                if (nDigit == 0) continue;
                // nValue > 1 makes 11, 21 and 101 end in เอ็ด, while 1 alone stays หนึ่ง. Tens of
                // 1 and 2 take the forms สิบ and ยี่สิบ.
                if (nPlace == 0 && nDigit == 1 && (nValue > 1 || bAfter)) cText += "เอ็ด";
                else if (nPlace == 1 && nDigit == 1) cText += "สิบ";
                else if (nPlace == 1 && nDigit == 2) cText += "ยี่สิบ";
                else cText += aDigit[nDigit] + aPlace[nPlace];
            }
            return cText;
        }
    }
}
