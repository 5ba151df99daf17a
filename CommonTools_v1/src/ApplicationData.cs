using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Name and version of the running program, as written into the messages and receipts it
    /// makes. The program sets the name at its start; until then it is the entry assembly's name.
    /// </summary>
    public static class ApplicationData
    {
        private static string _applicationName;

        private static Assembly Program
        {
            get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
        }

        public static string ApplicationName
        {
            get { return _applicationName ?? Program.GetName().Name; }
            set { _applicationName = value; }
        }

        public static string ApplicationVersion
        {
            get { return Program.GetName().Version.ToString(); }
        }
    }
}
