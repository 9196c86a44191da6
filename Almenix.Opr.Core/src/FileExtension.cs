using System.IO;
using System.Text;

namespace Almenix.Opr.Core
{
    public static class FileExtension
    {
        /// <summary>
        /// Reads the whole file as UTF-8 (a byte order mark, where present, decides instead).
        /// </summary>
        public static string ReadAllText(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }
    }
}
