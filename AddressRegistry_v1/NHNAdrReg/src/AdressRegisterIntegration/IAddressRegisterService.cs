using System.Collections.Generic;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;

namespace Galbemex.Common.NHNAdrReg.AdressRegisterIntegration
{
    /// <summary>
    /// Searches, HER-id lookups and certificates in the address register. An unknown HER id gives
    /// null, and a missing certificate null.
    /// </summary>
    public interface IAddressRegisterService
    {
        IEnumerable<CommunicationPartyBase> FullTextSearch(string query);
        IEnumerable<CommunicationPartyBase> OrganizationSearch(IAddressRegisterSerachParameters query);
        IEnumerable<CommunicationPartyBase> PersonSearch(IAddressRegisterSerachParameters query);
        IEnumerable<CommunicationPartyBase> ServiceSearch(IAddressRegisterSerachParameters query);
        CommunicationPartyBase SearchByHerId(int herid);
        byte[] GetCertificateForEncryption(int herid);
        byte[] GetCertificateForValidatingSignature(int herid);
    }

    /// <summary>
    /// Where the address register is and who logs in to it.
    /// </summary>
    public interface IAddressRegistryConnectionParameters
    {
        string Uri { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
    }

    /// <summary>
    /// The criteria of an organization, person or service search; null leaves one out.
    /// </summary>
    public interface IAddressRegisterSerachParameters
    {
        string Name { get; set; }
        int? OrganizationNumber { get; set; }
    }

    public class AddressRegisterSearchParameters : IAddressRegisterSerachParameters
    {
        public string Name { get; set; }
        public int? OrganizationNumber { get; set; }
    }
}
