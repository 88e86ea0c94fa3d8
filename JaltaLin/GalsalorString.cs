/*
 * Encodes text into short arrays and back by shifting each Windows-874 byte by a repeating 8-value
 * offset table. ShortArrayToString and ShortArrayToByte both undo StringToShortArray; the first
 * returns text and the second returns raw bytes.
 */
using System.Text;

namespace JaltaLin
{
    public class GalsalorString
    {
        /// <summary>
        /// The offsets cycle by position, so byte i uses cGalsalor[i % 8] in both directions.
        /// </summary>
        private short[] cGalsalor = { 1, 2, 3, 4, 5, 6, 7, 8 };
        public short[] StringToShortArray(string cStr)
        {
            // Windows-874 is a single-byte code page, so each short in the result stands for
            // exactly one character.
            byte[] bByte = System.Text.Encoding.GetEncoding("Windows-874").GetBytes(cStr);
            short[] bShort = new short[bByte.Length];
            int lKeyLen = cGalsalor.Length;
            int bi = 0;
            short xs;
            for (int i = 0; i < bByte.Length; ++i)
            {
                xs = (short)bByte[i];
                // Example: byte 65 at position 0 becomes 66, and at position 7 it becomes 73. Sums
                // can exceed 255, which is why short holds them.
                xs = (short)(xs + (short)cGalsalor[bi]);
                bShort[i] = xs;
                bi++;
                if (bi >= lKeyLen) bi = 0;
            }
            return bShort;
        }
        public string ShortArrayToString(short[] bByte)
        {
            byte[] bByte2 = new byte[bByte.Length];
            int lKeyLen = cGalsalor.Length;
            int bi = 0;
            short xs;
            for (int i = 0; i < bByte.Length; ++i)
            {
                xs = (short)bByte[i];
                // The cast to byte keeps only the low 8 bits, so an out-of-range difference wraps
                // instead of throwing.
                xs = (short)((short)(xs - (short)cGalsalor[bi]));
                bByte2[i] = (byte)xs;
                bi++;
                if (bi >= lKeyLen) bi = 0;
            }

            string cRes = System.Text.Encoding.GetEncoding("Windows-874").GetString(bByte2);
            return cRes;
        }
        /// <summary>
        /// Same decoding loop as ShortArrayToString, but the bytes are returned without the
        /// code-page conversion to text.
        /// </summary>
        public byte[] ShortArrayToByte(short[] bByte)
        {
            byte[] bByte2 = new byte[bByte.Length];
            int lKeyLen = cGalsalor.Length;
            int bi = 0;
            short xs;
            for (int i = 0; i < bByte.Length; ++i)
            {
                xs = (short)bByte[i];
                xs = (short)((short)(xs - (short)cGalsalor[bi]));
                bByte2[i] = (byte)xs;
                bi++;
                if (bi >= lKeyLen) bi = 0;
            }

            return bByte2;
        }
    }
}
