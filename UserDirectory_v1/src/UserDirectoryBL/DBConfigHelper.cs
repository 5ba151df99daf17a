using Microsoft.Win32;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL
{
    /// <summary>
    /// Reads the directory's database connection string from the registry:
    /// HKEY_LOCAL_MACHINE\SOFTWARE\Galbemex\UserDirectory, value ConnectionString.
    /// </summary>
    public static class DBConfigHelper
    {
        private static readonly object _registryLock = new object();

        public const string KeyName = @"SOFTWARE\Galbemex\UserDirectory";
        public const string ValueName = "ConnectionString";

        public static bool HasConfig()
        {
            return !string.IsNullOrEmpty(GetConnectionString());
        }

        /// <summary>
        /// Calls of the services read it at the same time; Mono's registry is read one call at a
        /// time.
        /// </summary>
        public static string GetConnectionString()
        {
            lock (_registryLock)
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(KeyName))
                {
                    return key == null ? null : key.GetValue(ValueName) as string;
                }
            }
        }
    }
}
