namespace Galbemex.Unique.Common.Modules.SMS_v1.Properties
{
    /// <summary>
    /// The designer's default connection: the module database the user directory names in the
    /// registry.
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
            get { return Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL.UserDirectory.GetConnectionString(); }
        }
    }
}
