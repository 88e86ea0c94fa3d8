/*
 * Tests whether a key string equals any entry of a list, given either as one '|'-separated string
 * or as an array. The constructor does the search, and getValue reports the result.
 */
using System;

namespace JaltaLin
{
    public class CheckStringList
    {
        bool lChkFindOK;
        public CheckStringList(string cKey, string cList)
        {
            lChkFindOK = false;
            // Split keeps empty entries, so an empty cKey matches an empty cList or a list like
            // "a||b". The comparison is ordinal and case-sensitive.
            string[] aKey = cList.Split('|');
            foreach (string k in aKey)
            {
                if (cKey.Equals(k)) 
                {
                    lChkFindOK = true;
                }
            }
        }
        public CheckStringList(string cKey, string[] aList)
        {
            lChkFindOK = false;
            foreach (string k in aList)
            {
                if (cKey.Equals(k))
                {
                    lChkFindOK = true;
                }
            }
        }
        public bool getValue()
        {
            return lChkFindOK;
        }
    }
}
