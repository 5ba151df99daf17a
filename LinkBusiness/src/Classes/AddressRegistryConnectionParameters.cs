/*
 * Reads the HER registry URL and login from the given IBusinessLayer once, at construction, and
 * holds them as settable properties for the address registry connection.
 */
using System;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class AddressRegistryConnectionParameters : IAddressRegistryConnectionParameters
    {
        public AddressRegistryConnectionParameters(IBusinessLayer backend)
        {
            if (backend == null)
            {
                throw new ArgumentNullException("backend");
            }
            Uri = backend.GetHerRegistryUrl();
            string userName;
            string password;
            // The login comes back through out parameters, so it passes through locals before
            // reaching the properties.
            backend.GetHerRegistryLogin(out userName, out password);
            UserName = userName;
            Password = password;            
        }

        public string UserName { get; set; }


        public string Password { get; set; }


        public string Uri { get; set; }
    }
}
