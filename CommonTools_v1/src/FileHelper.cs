using System.IO;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class FileHelper
    {
        /// <summary>
        /// The whole text of the file.
        /// </summary>
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
