/*
 * Compares a supplied key with keys stored as encoded short arrays, decoding them through
 * GalsalorString.ShortArrayToString before each comparison.
 */
using System;

namespace JaltaLin
{
    /// <summary>
    /// Returns the decoded form of the same encoded array that GalsalorCheck holds in naca1.
    /// </summary>
    class AllowDLL
    {
        public string getKey1()
        {
            GalsalorString k = new GalsalorString();
            short[] bKey = { 76, 71, 92, 53 };
            return k.ShortArrayToString(bKey);
        }
    }
    class GalsalorCheck
    {
        /// <summary>
        /// A match on naca1 is accepted only while the current year lies inside a fixed range,
        /// while a match on naca2 is accepted in any year.
        /// </summary>
        short[] naca1 = { 76, 71, 92, 53 };
        short[] naca2 = { 76, 71, 92, 54 };
        public GalsalorCheck()
        {
        }
        /// <summary>
        /// Tries naca1 with the year test first, then falls back to naca2. Both comparisons are
        /// ordinal, and a null cKey throws.
        /// </summary>
        public bool Check(string cKey)
        {
            bool lResult = false;
            GalsalorString k = new GalsalorString();
            string cKey2 = k.ShortArrayToString(naca1);
            if (cKey.Equals(cKey2))
            {
                lResult = true;
                if (System.DateTime.Now.Year < 2008 || System.DateTime.Now.Year > 2015)
                {
                    lResult = false;
                }
            }
            if (!lResult)
            {
                cKey2 = k.ShortArrayToString(naca2);
                if (cKey.Equals(cKey2))
                {
                    lResult = true;
                }
            }            
            return lResult;
        }
        /// <summary>
        /// aKey goes through the same decoding, so it must already be in encoded form, not plain
        /// character codes.
        /// </summary>
        public bool Check(short[] aKey)
        {
            GalsalorString nk = new GalsalorString();
            return Check(nk.ShortArrayToString(aKey));
        }
        /// <summary>
        /// Returns the decoded naca2 key.
        /// </summary>
        public string getMasterKey()
        {
            GalsalorString k = new GalsalorString();
            return k.ShortArrayToString(naca2);
        }
    }
}
