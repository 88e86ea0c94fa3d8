/*
 * Replaces a placeholder in a Word document with text of any length. Long text goes through
 * WordReplace2 in 200-character pieces, each followed by the placeholder so the next piece lands
 * right after it.
 */
using System;
using Word=Microsoft.Office.Interop.Word;

namespace JaltaLin
{
    public class WordReplace
    {
        public void Replace(Word.Document oOcject, string cFText, string cRText)
        {
            WordReplace2 wr = new WordReplace2();
            // Pieces of 200 characters stay under Word's 255-character limit on Find replacement
            // text.
            int C_Len_Replace = 200;
            if (cRText.Length > C_Len_Replace)
            {
                int lIndex = 0;
                String cTempRpl = cRText.Substring(0, C_Len_Replace);
                do
                {
                    // The placeholder is put back after each piece, so the next pass appends to
                    // the text inserted so far.
                    wr.Replace(ref oOcject, cFText, cTempRpl + cFText);
                    lIndex = lIndex + C_Len_Replace;
                    // Example: for 450 characters, the pieces 0–199 and 200–399 are inserted with
                    // the placeholder, then the last 50 replace it for good. For 400 characters,
                    // the second piece of 200 is the final one.
                    if ((cRText.Length - lIndex) <= C_Len_Replace)
                    {
                        cTempRpl = cRText.Substring(lIndex);
                        break;
                    }
                    else cTempRpl = cRText.Substring(lIndex,C_Len_Replace);
                } while (cTempRpl.Length >= C_Len_Replace);
                wr.Replace(ref oOcject, cFText, cTempRpl);

            }
            else 
            {
                wr.Replace(ref oOcject, cFText, cRText);
            }
        }
    }
}
