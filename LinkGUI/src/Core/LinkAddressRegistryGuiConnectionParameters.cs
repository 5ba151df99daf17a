using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// The address register's URL and login as the GUI holds them.
    /// </summary>
    public class LinkAddressRegistryGuiConnectionParameters : IAddressRegistryConnectionParameters
    {
        public LinkAddressRegistryGuiConnectionParameters(string uri, string userName, string password)
        {
            Uri = uri;
            UserName = userName;
            Password = password;
        }

        public string Uri { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
