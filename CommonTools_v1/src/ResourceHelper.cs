using System.IO;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class ResourceHelper
    {
        /// <summary>
        /// The embedded resource of that full name in the assembly; throws when it is missing.
        /// </summary>
        public static Stream ReadEmbeddedResource(string name, Assembly assembly)
        {
            Stream stream = assembly.GetManifestResourceStream(name);
            if (stream == null)
            {
                throw new FileNotFoundException("Embedded resource not found in " + assembly.GetName().Name, name);
            }
            return stream;
        }
    }
}
