namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Where the address-register web service (IAddRegService) is published: this path on the
    /// computer's name and the port of the address-register settings.
    /// </summary>
    public static class SoapHost
    {
        public const string ADDREG_SERVICE_PATH = "AddRegService";
    }
}
