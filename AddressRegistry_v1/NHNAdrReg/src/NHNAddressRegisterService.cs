/*
 * Serves the address register searches and lookups by turning each request into a SOAP call
 * through NHNConnectionService. Search requests are first built into a CommunicationPartySearch by
 * NHNSearchParamService, and the organization, person and service searches differ only in the
 * party type they pass. Replies are returned as the service sends them, except that a null search
 * reply becomes an empty array.
 */
using System.Collections.Generic;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;

namespace Galbemex.Common.NHNAdrReg
{
    /// <summary>
    /// The address register service over the NHN register's SOAP interface.
    /// </summary>
    public class NHNAddressRegisterService : IAddressRegisterService
    {
        /// <summary>
        /// Both come from the constructor; NHNConnectionService reads its ConnectionParameters on
        /// every call, so those must be set before any method here runs.
        /// </summary>
        private readonly NHNConnectionService _connectionService;
        private readonly NHNSearchParamService _searchParamService;

        public NHNAddressRegisterService(NHNConnectionService connectionService, NHNSearchParamService searchParamService)
        {
            _connectionService = connectionService;
            _searchParamService = searchParamService;
        }

        public IEnumerable<CommunicationPartyBase> FullTextSearch(string query)
        {
            return Search(_searchParamService.CreateFullTextSearch(query));
        }

        public IEnumerable<CommunicationPartyBase> OrganizationSearch(IAddressRegisterSerachParameters query)
        {
            return Search(_searchParamService.CreateSearch(query, CommunicationPartyType.Organization));
        }

        public IEnumerable<CommunicationPartyBase> PersonSearch(IAddressRegisterSerachParameters query)
        {
            return Search(_searchParamService.CreateSearch(query, CommunicationPartyType.Person));
        }

        public IEnumerable<CommunicationPartyBase> ServiceSearch(IAddressRegisterSerachParameters query)
        {
            return Search(_searchParamService.CreateSearch(query, CommunicationPartyType.Service));
        }

        private IEnumerable<CommunicationPartyBase> Search(CommunicationPartySearch search)
        {
            // A null reply becomes an empty array, so callers can enumerate the result without a
            // null check.
            return _connectionService.Call(s => s.SearchCommunicationParties(search)) ?? new CommunicationParty[0];
        }

        public CommunicationPartyBase SearchByHerId(int herid)
        {
            // The reply is handed back as its base type with no empty fallback, unlike Search.
            return _connectionService.Call(s => s.GetCommunicationPartyDetails(herid));
        }

        public byte[] GetCertificateForEncryption(int herid)
        {
            // The certificate bytes are returned as received, with no parsing.
            return _connectionService.Call(s => s.GetCertificateForEncryption(herid));
        }

        public byte[] GetCertificateForValidatingSignature(int herid)
        {
            return _connectionService.Call(s => s.GetCertificateForValidatingSignature(herid));
        }
    }
}
