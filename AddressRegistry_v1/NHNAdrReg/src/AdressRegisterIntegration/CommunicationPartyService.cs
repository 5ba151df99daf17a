using System.Runtime.Serialization;
using System.ServiceModel;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;

namespace Galbemex.Common.NHNAdrReg.AdressRegisterIntegration
{
    /// <summary>
    /// The SOAP contract of the NHN address register as this client calls it. An unknown HER id
    /// gives null, a search without hits an empty list.
    /// </summary>
    [ServiceContract(Namespace = CommunicationPartyService.Namespace)]
    public interface ICommunicationPartyService
    {
        [OperationContract]
        CommunicationParty GetCommunicationPartyDetails(int herId);

        [OperationContract]
        CommunicationParty[] SearchCommunicationParties(CommunicationPartySearch search);

        [OperationContract]
        byte[] GetCertificateForEncryption(int herId);

        [OperationContract]
        byte[] GetCertificateForValidatingSignature(int herId);
    }

    public static class CommunicationPartyService
    {
        public const string Namespace = "http://register.nhn.no/CommunicationParty";
    }

    /// <summary>
    /// A search in the register: free text over names and numbers, or a name and an organization
    /// number; each criterion that is set must match, and Type limits the kind.
    /// </summary>
    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public class CommunicationPartySearch
    {
        [DataMember]
        public string FreeText { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? OrganizationNumber { get; set; }

        [DataMember]
        public CommunicationPartyType? Type { get; set; }
    }
}
