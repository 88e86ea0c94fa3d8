using System.IO;

namespace Naga_OfficeLib1
{
    public class Naga_File
    {
        // Throws when the copy fails (e.g. the target is still open).
        public bool CopyFile(string cSource, string cTarget, bool bOverwrite)
        {
            File.Copy(cSource, cTarget, bOverwrite);
            return true;
        }

        // bNoThrow: a failed copy gives false instead of an exception.
        public bool CopyFile(string cSource, string cTarget, bool bOverwrite, bool bNoThrow)
        {
            if (!bNoThrow) return CopyFile(cSource, cTarget, bOverwrite);
            try
            {
                return CopyFile(cSource, cTarget, bOverwrite);
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
