/*
 * Wraps another IAddressRegisterService and adds a HerId lookup that checks the connection
 * settings, logs each step and turns failures into a null result. SearchByHerId checks the URL,
 * user name and password in that order, and returns null without calling the inner service if any
 * check fails. Exceptions from the inner call are caught and logged, never rethrown. The
 * certificate methods bypass all of this and call the wrapped service directly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.AddressRegistry
{
    public class AddressRegisterServiceLogger : IAddressRegisterService
    {
        readonly IAddressRegisterService _addressRegisterService;
        readonly ILog _log;
        readonly IAddressRegistryConnectionParameters _connectionParameters;

        /// <summary>
        /// All three dependencies are required, and a null one throws ArgumentNullException. The
        /// log is checked first, then the service, then the connection parameters.
        /// </summary>
        public AddressRegisterServiceLogger(IAddressRegisterService addressRegisterService, ILog log, IAddressRegistryConnectionParameters connectionParameters)
        {
            if (log == null)
                throw new ArgumentNullException(nameof(log));
            if (addressRegisterService == null)
                throw new ArgumentNullException(nameof(addressRegisterService));
            if (connectionParameters == null)
                throw new ArgumentNullException(nameof(connectionParameters));

            _log = log;
            _addressRegisterService = addressRegisterService;
            _connectionParameters = connectionParameters;
        }

        public System.Collections.Generic.IEnumerable<CommunicationPartyBase> FullTextSearch(string query)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.IEnumerable<CommunicationPartyBase> OrganizationSearch(
            IAddressRegisterSerachParameters query)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.IEnumerable<CommunicationPartyBase> PersonSearch(IAddressRegisterSerachParameters query)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.IEnumerable<CommunicationPartyBase> ServiceSearch(IAddressRegisterSerachParameters query)
        {
            throw new NotImplementedException();
        }

        #region Log no transport errors

        /// <summary>
        /// Returns null for missing or bad settings, for a failed call and for an unknown partner
        /// alike. Callers can tell these cases apart only through the log.
        /// </summary>
        public CommunicationPartyBase SearchByHerId(int herid)
        {
            var adressRegistryUrl = _connectionParameters.Uri;

            // The second test catches text made only of whitespace: "   " trims to empty and is
            // treated as no URL.
            if (string.IsNullOrEmpty(adressRegistryUrl) || string.IsNullOrEmpty(adressRegistryUrl.Trim()))
            {
                _log.Info("No addressregisterurl registred, please register addressregisterurl on an organiazation.");
                return null;
            }

            Uri uri;
            // UriKind.Absolute makes a relative value such as "registry/service" count as invalid.
            var isValidAddress = Uri.TryCreate(adressRegistryUrl, UriKind.Absolute, out uri);

            if (!isValidAddress)
            {
                _log.Info("Addressregisterurl invalid, please register a valid addressregisterurl on an organiazation.");
                return null;
            }
            if (string.IsNullOrEmpty(_connectionParameters.UserName) || string.IsNullOrEmpty(_connectionParameters.UserName.Trim()))
            {
                _log.Info("Missing addressregister username, please register username on an organiazation.");
                return null;
            }
            if (string.IsNullOrEmpty(_connectionParameters.Password) || string.IsNullOrEmpty(_connectionParameters.Password.Trim()))
            {
                _log.Info("Missing addressregister password, please register password on an organiazation.");
                return null;
            }
            _log.Info($"Initiating search in addressregister, searching for partner with HerId {herid}.");
            CommunicationPartyBase commParty;
            // The two specific catches must come before the general one. EndpointNotFoundException
            // means the URL could not be reached, MessageSecurityException is logged as bad
            // credentials, and any other exception is logged as unknown. Each case returns null.
            try
            {
                commParty = _addressRegisterService.SearchByHerId(herid);
            }
            catch (EndpointNotFoundException)
            {
                _log.Info($"No endpoint found for the addressregistry address {adressRegistryUrl}");
                return null;
            }
            catch (System.ServiceModel.Security.MessageSecurityException)
            {
                _log.Info("Incorrect username or password in addressregistry please check username and password.");
                return null;
            }
            catch (Exception)
            {
                _log.Info("Unknown exception from addressregistry.");
                return null;
            }

            // A null from the wrapped service is read as the partner not being registered.
            if (commParty == null)
            {
                _log.Info($"Partner with HerId {herid} not found in addressregister.");
                return null;
            }
            _log.Info($"Partner {commParty.Name} with HerId {herid} found in addressregister.");
            return commParty;
        }
        #endregion


        /// <summary>
        /// There is no settings check or exception handling here, so failures from the wrapped
        /// service reach the caller directly, unlike with SearchByHerId.
        /// </summary>
        public byte[] GetCertificateForEncryption(int herid)
        {
            return _addressRegisterService.GetCertificateForEncryption(herid);
        }

        public byte[] GetCertificateForValidatingSignature(int herid)
        {
            return _addressRegisterService.GetCertificateForValidatingSignature(herid);
        }
    }
}
