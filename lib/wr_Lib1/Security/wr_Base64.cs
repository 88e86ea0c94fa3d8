/*
 * Turns Base64 text into bytes; non-Base64 text throws FormatException.
 */
using System;

namespace wr_Lib1.Security
{
    public class wr_Base64
    {
        public byte[] Base64Decoder(string cText)
        {
            return Convert.FromBase64String(cText);
        }
    }
}
