using System.Linq;

namespace FennoVex.Converters
{
    public static class StringUtils
    {
        // The characters Windows forbids in a file name, but '\', which separates subfolders.
        private const string ForbiddenFileNameCharacters = "<>:\"/|?*";

        /// <summary>
        /// Replaces each forbidden or control character with '_', keeping subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => c < 32 || ForbiddenFileNameCharacters.IndexOf(c) >= 0 ? '_' : c).ToArray());
        }
    }
}
