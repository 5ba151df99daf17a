// Stand-in for the NHN address register: its communication-party service (searches, HER-id
// lookups, certificates; the contract Galbemex.Common.NHNAdrReg calls) and the IRRESH
// CommunicationPartyService (the contract AddressRegistry_v1 calls), both at one address on
// loopback. It answers from the parties and certificates its caller puts in it, or, run as a
// program, from those in the file named on its command line (a RegisterFile, as XmlSerializer
// writes it; register.xml beside this file is an example).
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Xml.Serialization;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;

namespace NhnAddressRegister
{
    /// <summary>Both contracts as one, so that one endpoint answers both.</summary>
    [ServiceContract(Namespace = CommunicationPartyService.Namespace)]
    public interface INhnAddressRegister : ICommunicationPartyService, CommunicationPartyServiceInterface
    {
    }

    /// <summary>
    /// The register's contents in a file: its parties, with their electronic addresses, and the
    /// certificates (DER, base64) of each HER id.
    /// </summary>
    [XmlRoot("Register")]
    public class RegisterFile
    {
        public List<CommunicationParty> Parties = new List<CommunicationParty>();
        public List<PartyCertificates> Certificates = new List<PartyCertificates>();
    }

    public class PartyCertificates
    {
        [XmlAttribute]
        public int HerId;
        public byte[] Encryption;
        public byte[] Signature;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NhnAddressRegisterService : INhnAddressRegister
    {
        /// <summary>The register's communication parties.</summary>
        public readonly List<CommunicationParty> Parties = new List<CommunicationParty>();

        /// <summary>Certificates (DER) by HER id.</summary>
        public readonly Dictionary<int, byte[]> EncryptionCertificates = new Dictionary<int, byte[]>();
        public readonly Dictionary<int, byte[]> SignatureCertificates = new Dictionary<int, byte[]>();

        /// <summary>Adds the parties and certificates of a register file.</summary>
        public void Load(string path)
        {
            RegisterFile file;
            using (var stream = System.IO.File.OpenRead(path))
                file = (RegisterFile)new XmlSerializer(typeof(RegisterFile)).Deserialize(stream);
            Parties.AddRange(file.Parties);
            foreach (var certificates in file.Certificates)
            {
                if (certificates.Encryption != null)
                    EncryptionCertificates[certificates.HerId] = certificates.Encryption;
                if (certificates.Signature != null)
                    SignatureCertificates[certificates.HerId] = certificates.Signature;
            }
        }

        #region The register's communication-party service

        public CommunicationParty GetCommunicationPartyDetails(int herId)
        {
            // An unknown HER id gives null in this stub, where the NHN address register answers
            // with a SOAP fault whose error code is InvalidHerIdSupplied.
            return Parties.FirstOrDefault(p => p.HerId == herId);
        }

        public CommunicationParty[] SearchCommunicationParties(CommunicationPartySearch search)
        {
            return Parties.Where(p =>
                (search.FreeText == null || Contains(p.Name, search.FreeText) || p.HerId.ToString() == search.FreeText || p.OrganizationNumber.ToString() == search.FreeText)
                && (search.Name == null || Contains(p.Name, search.Name))
                && (search.OrganizationNumber == null || p.OrganizationNumber == search.OrganizationNumber)
                && (search.Type == null || p.Type == search.Type)).ToArray();
        }

        public byte[] GetCertificateForEncryption(int herId)
        {
            byte[] certificate;
            return EncryptionCertificates.TryGetValue(herId, out certificate) ? certificate : null;
        }

        public byte[] GetCertificateForValidatingSignature(int herId)
        {
            byte[] certificate;
            return SignatureCertificates.TryGetValue(herId, out certificate) ? certificate : null;
        }

        private static bool Contains(string text, string part)
        {
            return text != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        #region IRRESH

        public CreateCommunicationPartyResponse CreateCommunicationParty(CreateCommunicationPartyRequest request)
        {
            var party = new CommunicationParty { HerId = Parties.Select(p => p.HerId).DefaultIfEmpty(0).Max() + 1 };
            SetFrom(party, request.CommunicationParty);
            Parties.Add(party);
            return new CreateCommunicationPartyResponse { HerID = party.HerId.ToString() };
        }

        public UpdateCommunicationPartyResponse UpdateCommunicationParty(UpdateCommunicationPartyRequest request)
        {
            var party = Parties.FirstOrDefault(p => p.HerId.ToString() == request.CommunicationParty.HerID);
            if (party != null)
            {
                SetFrom(party, request.CommunicationParty);
            }
            return new UpdateCommunicationPartyResponse { Updated = party != null };
        }

        private static void SetFrom(CommunicationParty party, OrganizationResultElement organization)
        {
            party.Type = CommunicationPartyType.Organization;
            party.Name = organization.Name;
            party.OrganizationNumber = string.IsNullOrEmpty(organization.OrganizationNumber) ? 0 : int.Parse(organization.OrganizationNumber);
            party.MunicipalityNumber = organization.CountyNumber;
            party.MunicipalityName = organization.CountyName;
            party.ParentOrganizationName = organization.Parent_OrganizationName;
        }

        public GetAdressInformationResponse GetAdressInformation(GetAdressInformationRequest request)
        {
            var party = Parties.FirstOrDefault(p => p.HerId.ToString() == request.HerID);
            if (party == null)
            {
                return new GetAdressInformationResponse();
            }
            var result = new AddressInformationResult
            {
                ElectronicAddresses = party.ElectronicAddresses.Select(a => new ElectronicAddressType
                {
                    AddressType = new ElectronicAddressCodeType { Code = (ElectronicAddressCodeTypeCode)Enum.Parse(typeof(ElectronicAddressCodeTypeCode), a.TypeCodeValue) },
                    Address = a.Address
                }).ToArray(),
                GeographicAddresses = new GeographicAddressType[0]
            };
            if (party.PostalAddress != null)
            {
                result.GeographicAddresses = new[] { new GeographicAddressType
                {
                    AddressType = new GeographicAddressCodeType { Code = GeographicAddressCodeTypeCode.PST },
                    Streetname = party.PostalAddress.StreetAddress,
                    POBoxNumber = party.PostalAddress.PostOfficeBoxIdentifier,
                    ZipCode = party.PostalAddress.PostalCode.ToString("0000")
                } };
            }
            return new GetAdressInformationResponse { AddressInformation = result };
        }

        /// <summary>
        /// Parties whose name is the search string (exactSearch) or holds it. The register keeps
        /// no validity dates, so searchOnlyActive changes nothing.
        /// </summary>
        public GetCommunicationPartiesResponse GetCommunicationParties(GetCommunicationPartiesRequest request)
        {
            var hits = Parties.Where(p => request.ExactSearch
                ? string.Equals(p.Name, request.SearchString, StringComparison.OrdinalIgnoreCase)
                : Contains(p.Name, request.SearchString)).ToList();
            return new GetCommunicationPartiesResponse
            {
                CommunicationParties = new GetCommunicationPartiesOutputMsg
                {
                    OrganizationResult = hits.Where(p => p.Type == CommunicationPartyType.Organization).Select(p => new OrganizationResultElement
                    {
                        HerID = p.HerId.ToString(),
                        Name = p.Name,
                        OrganizationNumber = p.OrganizationNumber.ToString(),
                        CountyNumber = p.MunicipalityNumber,
                        CountyName = p.MunicipalityName,
                        Parent_OrganizationName = p.ParentOrganizationName
                    }).ToArray(),
                    PersonResult = hits.Where(p => p.Type == CommunicationPartyType.Person).Select(p => new PersonResultElement
                    {
                        HerID = p.HerId.ToString(), Name = p.Name, CountyName = p.MunicipalityName, Parent_OrganizationName = p.ParentOrganizationName
                    }).ToArray(),
                    ServiceResult = hits.Where(p => p.Type == CommunicationPartyType.Service).Select(p => new ServiceResultElement
                    {
                        HerID = p.HerId.ToString(), Name = p.Name, CountyName = p.MunicipalityName, Parent_OrganizationName = p.ParentOrganizationName
                    }).ToArray()
                }
            };
        }

        #endregion

        /// <summary>
        /// Serves the register at the given address until the host is closed.
        /// </summary>
        public ServiceHost Open(Uri address)
        {
            var host = new ServiceHost(this, address);
            host.AddServiceEndpoint(typeof(INhnAddressRegister), new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, "");
            // Mono's ServiceHost.Open leaves a transaction scope current on the thread that opens
            // it, so it opens on a thread of its own.
            Exception error = null;
            var opening = new Thread(() => { try { host.Open(); } catch (Exception e) { error = e; } });
            opening.Start();
            opening.Join();
            if (error != null) throw error;
            return host;
        }

        /// <summary>mono NhnAddressRegister.exe [address [register file]], e.g. http://localhost:8732/nhn/ register.xml</summary>
        public static void Main(string[] args)
        {
            var address = new Uri(args.Length > 0 ? args[0] : "http://localhost:8732/nhn/");
            var register = new NhnAddressRegisterService();
            if (args.Length > 1)
                register.Load(args[1]);
            using (register.Open(address))
            {
                Console.WriteLine("NHN address register stand-in at {0} with {1} parties; Enter stops it.", address, register.Parties.Count);
                Console.ReadLine();
            }
        }
    }
}
