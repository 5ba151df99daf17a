namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of Resources.resx, looked up in the current UI culture.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string Common_Organization
        {
            get { return ResourceManager.GetString("Common_Organization", Culture); }
        }

        internal static string Common_Person
        {
            get { return ResourceManager.GetString("Common_Person", Culture); }
        }

        internal static string Common_Service
        {
            get { return ResourceManager.GetString("Common_Service", Culture); }
        }

        internal static string Organization
        {
            get { return ResourceManager.GetString("Organization", Culture); }
        }
    }
}
