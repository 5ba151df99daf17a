using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Security.Cryptography
{
    /// <summary>
    /// Provides logging on certifcate fetch operations of fetching certificates
    /// </summary>
    public class CertificateServiceLogger : ICertificateService
    {
        /// <summary>
        /// The name of the certificate type for encryption certificates
        /// </summary>
        internal const string EncryptionCertificateTypeName = "encryption certificate";

        /// <summary>
        /// The name of the certificate type for validating none repudiation signatures
        /// </summary>
        internal const string ValidatingSignatureCertificateTypeName = "signature validation certificate";

        /// <summary>
        /// Message template for the message logged when we are about to get a certificate.
        /// Parameter 0 the name of the certificate type.
        /// Parameter 1 the id of the communication party
        /// </summary>
        internal const string FetchCertStartInfoMessageTemplate = "Starting to fetch {0}, for communication party with id ({1}), from certificate service.";
        /// <summary>
        /// Message template for the message logged when we have successfully fetched a certificate.
        /// Parameter 0 the name of the certificate type.
        /// Parameter 1 the id of the communication party
        /// </summary>
        internal const string FetchCertSuccessInfoMessageTemplate = "Successfully fetched {0}, for communication party with id ({1}), from certificate service.";

        /// <summary>
        /// Wraps another ICertificateService and logs each lookup, so it can be chained in front of
        /// the register-backed service.
        /// </summary>
        private readonly ILog _log;
        private readonly ICertificateService _service;

        /// <summary>
        /// Create a new instance of CertificateServiceLogger
        /// </summary>
        /// <param name="log">The log to log information to</param>
        /// <param name="certificateService">The certificate service to use to fetch certificates</param>
        public CertificateServiceLogger(ILog log, ICertificateService certificateService)
        {
            // Both dependencies are required; null is rejected here rather than on first use.
            if (log == null)
            {
                throw new ArgumentNullException("log");
            }
            if (certificateService == null)
            {
                throw new ArgumentNullException("certificateService");
            }

            _log = log;
            _service = certificateService;
        }

        /// <summary>
        /// Gets the log to log information to
        /// </summary>
        internal ILog Log
        {
            get { return _log; }
        }

        /// <summary>
        /// Gets the certificate service to use to fetch certificates
        /// </summary>
        internal ICertificateService Service
        {
            get { return _service; }
        }

        /// <summary>
        /// Gets the certificate for encryption for the specified communication party id
        /// </summary>
        /// <remarks>This method will also log</remarks>
        /// <param name="id">The id of the communication party to get the certificate for</param>
        /// <returns>A PEM encoded certificate or null if the certificate could not be located</returns>
        public string GetCertificateForEncryption(int id)
        {
            return GetCertificateAndLog(id, EncryptionCertificateTypeName, Service.GetCertificateForEncryption);
        }

        /// <summary>
        /// Gets the certificate for validating signatures for the specified communication party id
        /// </summary>
        /// <remarks>This method will also log</remarks>
        /// <param name="id">The id of the communication party to get the certificate for</param>
        /// <returns>A PEM encoded certificate or null if the certificate could not be located</returns>
        public string GetCertificateForValidatingSignature(int id)
        {
            return GetCertificateAndLog(id, ValidatingSignatureCertificateTypeName, Service.GetCertificateForValidatingSignature);
        }

        /// <summary>
        /// Logs before and after the call. The success line is written even when the inner service
        /// returns null for a party without a certificate. If the inner call throws, only the start
        /// line is logged and the exception passes through unchanged.
        /// </summary>
        internal virtual string GetCertificateAndLog(int id, string certificateTypeName, Func<int, string> certificateProvider)
        {
            Log.Info(string.Format(FetchCertStartInfoMessageTemplate, certificateTypeName, id));
            var cert = certificateProvider.Invoke(id);
            Log.Info(string.Format(FetchCertSuccessInfoMessageTemplate, certificateTypeName, id));
            return cert;
        }
    }
}
