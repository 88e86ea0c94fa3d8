/*
 * Turns text into a transport string and back. encrypt64 compresses with wr_Zip1, XORs each byte
 * with the key bytes repeated cyclically, then Base64-encodes. decrypt64 runs the same steps in
 * reverse order. Because XOR with the same key undoes itself, both sides must share ekey and the
 * zip password for the text to round-trip.
 */
using System;
using wr_Lib1.Security;
using wr_Lib1.Zip;

namespace JaltaLin
{
    public class Naga_EN1
    {
        string ekey = "YOUR_ENCRYPTION_KEY";

        public string encrypt64(string cText)
        {
            wr_Base64 naga_B64 = new wr_Base64();
            wr_Zip1 naga_Zip = new wr_Zip1("YOUR_ZIP_PASSWORD");

            byte[] b_key8 = naga_B64.ConvertStringToByteArray(ekey);

            byte[] b_txt64 = naga_Zip.CompressString(cText);

            byte[] b_Out = new byte[b_txt64.Length];

            for (int i = 0; i < b_txt64.Length; i++)
                b_Out[i] = (byte)(b_txt64[i] ^ b_key8[i % ekey.Length]);

            return naga_B64.Base64Encoder(b_Out);
        }

        public string decrypt64(string cText)
        {
            wr_Base64 naga_B64 = new wr_Base64();
            wr_Zip1 naga_Zip = new wr_Zip1("YOUR_ZIP_PASSWORD");

            byte[] b_key8 = naga_B64.ConvertStringToByteArray(ekey);

            // Throws FormatException when the input is not valid Base64; Naga_WebDatas1 catches
            // it.
            byte[] b_txt64 = Convert.FromBase64String(cText);
            byte[] b_Out = new byte[b_txt64.Length];

            for (int i = 0; i < b_txt64.Length; i++)
                b_Out[i] = (byte)(b_txt64[i] ^ b_key8[i % ekey.Length]);

            return naga_Zip.DecompressString(b_Out);
        }


    }
}
