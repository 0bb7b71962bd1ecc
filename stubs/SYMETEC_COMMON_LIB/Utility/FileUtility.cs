// Stand-in for the maker's file utility (SYMETEC_COMMON_LIB), which can't be had: its file
// encryption format is the maker's own and is not known, so this stand-in returns the file's
// bytes as they are.
using System.IO;

namespace SYMETEC_COMMON_LIB.Utility
{
    public static class FileUtility
    {
        /// <summary>The bytes of a file for export (the block size of the maker's format is not used here).</summary>
        public static byte[] EncryptFile(FileInfo file, int blockSize)
        {
            return File.ReadAllBytes(file.FullName);
        }
    }
}
