/*
 * Runs Word's Find.Execute to replace text in a document or in the current selection. Its 15
 * positional arguments are passed either by ref with Type.Missing or through late-bound
 * reflection.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace JaltaLin
{
    public class WordReplace2
    {
        /// <summary>
        /// FindText and ReplaceWith fill the first and tenth slots, and every other option is left
        /// to Word's default.
        /// </summary>
        public void ReplaceOld(ref Word.Document oOcject, string cFText, string cRText)
        {

            object FindText = cFText;
            object ReplaceWith = cRText;
            object oTemp = System.Type.Missing;
            oOcject.Content.Find.Execute(ref FindText, ref oTemp, ref oTemp, ref oTemp, ref oTemp,
                ref oTemp, ref oTemp, ref oTemp, ref oTemp, ref ReplaceWith, ref oTemp, ref oTemp, ref oTemp, ref oTemp, ref oTemp );
            FindText = null;
            ReplaceWith = null;
            oTemp = null;

        }
        public void Replace(ref Word.Document oOcject,string FindText,string ReplaceText)
        {
            // Any COM or binding error is discarded, so a failed replacement is silent to callers.
            try
            {
                // The array order follows Find.Execute's parameter list, with FindText first,
                // ReplaceWith tenth and the rest Missing, because InvokeMember binds the values by
                // position.
                object[] aArgs ={
                                                    FindText
                                                    ,System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                                                    ,ReplaceText
                                                    ,System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing
                                                   };

                oOcject.Content.Find.GetType().InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, oOcject.Content.Find, aArgs);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Works on the application's current selection rather than on a document, and unlike
        /// Replace it lets errors propagate.
        /// </summary>
        public void Replace2(Word.Application WordApp, string FindText, string ReplaceText)
        {
            // The positional values set MatchCase through MatchAllWordForms and Forward to false,
            // Wrap to 1 (wdFindContinue) and Format to false. After ReplaceWith comes Replace as 2
            // (wdReplaceAll), then four flags set to false.
            object[] aArgs ={
									FindText
									,false,false,false,false,false,false,1,false
									,ReplaceText
									,2,false,false,false,false
								   };

            WordApp.Selection.Find.GetType().InvokeMember("Execute", System.Reflection.BindingFlags.InvokeMethod, null, WordApp.Selection.Find, aArgs);

        }
    }
}
