using System;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Security.Cryptography
{
    /// <summary>
    /// Provides a certificate service that uses the Address Register to get certificates
    /// </summary>
    public class AddressRegisterCertificateService : ICertificateService
    {
        private readonly IAddressRegisterService _addressRegisterService;

        /// <summary>
        /// Create a new instance of CertificateService
        /// </summary>
        /// <param name="addressRegisterService">The Address Register service to use to communicate with the Address Register</param>
        public AddressRegisterCertificateService(IAddressRegisterService addressRegisterService)
        {
            // Fails at construction so a missing register service is never met later during a
            // lookup.
            if (addressRegisterService == null)
            {
                throw new ArgumentNullException("addressRegisterService");
            }
            _addressRegisterService = addressRegisterService;
        }

        /// <summary>
        /// Gets the service used to communicate with the Address Register
        /// </summary>
        internal IAddressRegisterService AddressRegisterService
        {
            get { return _addressRegisterService; }
        }

        /// <summary>
        /// Gets the certificate for encryption for the specified communication party id
        /// </summary>
        /// <param name="herId">The id of the communication party to get the certificate for</param>
        /// <returns>A PEM encoded certificate or null if the certificate could not be located</returns>
        public string GetCertificateForEncryption(int herId)
        {
            return ToPem(herId, AddressRegisterService.GetCertificateForEncryption);
        }

        /// <summary>
        /// Gets the certificate for validating signatures for the specified communication party id
        /// </summary>
        /// <param name="herId">The id of the communication party to get the certificate for</param>
        /// <returns>A PEM encoded certificate or null if the certificate could not be located</returns>
        public string GetCertificateForValidatingSignature(int herId)
        {
            return ToPem(herId, AddressRegisterService.GetCertificateForValidatingSignature);
        }

        /// <summary>
        /// Shared by both lookups; a null or empty blob from the register means "not found" and
        /// gives null instead of an exception.
        /// </summary>
        internal virtual string ToPem(int herId, Func<int, byte[]> certificateProvider)
        {
            var certificateBlob = certificateProvider.Invoke(herId);
            if (certificateBlob == null
                || certificateBlob.Length == 0)
            {
                return null;
            }

            // A non-empty blob that is not a valid certificate makes the X509Certificate2
            // constructor throw, and that exception reaches the caller.
            return CertificateHelper.CreatePEM(new System.Security.Cryptography.X509Certificates.X509Certificate2(certificateBlob));
        }
    }
}
