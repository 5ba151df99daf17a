namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.Properties
{
    /// <summary>
    /// The designer's default connection: the directory database named in the registry.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string FenreRelEnterpriseConnectionString
        {
            get { return UserDirectoryBL.UserDirectory.GetConnectionString(); }
        }
    }
}
