/*
 * Tests the address registry module against one shared fixture: a freshly built database schema,
 * and a web host on loopback that serves four communication parties and the certificates of one of
 * them. Search and lookup tests go through a register client that each test builds from connection
 * parameters. Contact tests create a new business-layer object for each store, read and delete
 * step, each disposed by its using block, so every step starts from a fresh instance over the same
 * database. The web service test opens its own host on another port over the same database and
 * register. The config tests work on the real settings file whose path the config class gives, and
 * delete it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Galbemex.Common.NHNAdrReg;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryService;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using NhnAddressRegister;
using Xunit;

namespace Tests.AddressRegistry
{
    /// <summary>
    /// The xAR_ schema made by DatabaseManager on the SQL Server stand-in, and the NHN register
    /// stand-in on loopback with two organizations, a person and a service.
    /// </summary>
    public class AddressRegistryFixture : IDisposable
    {
        /// <summary>
        /// The fixture drops and rebuilds this database once for the test class. Contacts stored by
        /// one test stay there for the others unless that test deletes them.
        /// </summary>
        public const string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=AddressRegistry_Test";
        /// <summary>
        /// The register listens on port 18732. The unreachable-register test uses 18739 and the web
        /// service test uses 18733, so these three ports must stay different.
        /// </summary>
        public const string RegisterAddress = "http://localhost:18732/nhn/";

        /// <summary>
        /// The constructor fills Parties and the two certificate maps before calling Open, so the
        /// host has the data from its first request.
        /// </summary>
        public readonly NhnAddressRegisterService Register = new NhnAddressRegisterService();
        /// <summary>
        /// The host that Open returns. Dispose closes it, which frees the port for the next run.
        /// </summary>
        private readonly ServiceHost _host;

        public AddressRegistryFixture()
        {
            // Dropping the database first means each run starts from an empty schema. The data
            // layer type is then added and UpdateAll builds its tables.
            var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.Add(typeof(AddressRegistryDataLayer));
            dm.UpdateAll(true);

            // HER-id 1001 is the only party with an organization number, electronic addresses and
            // a postal address. The lookup, certificate and web service tests all read these
            // fields back.
            var clinic = new CommunicationParty
            {
                HerId = 1001, Type = CommunicationPartyType.Organization, Name = "Fjordby legekontor", OrganizationNumber = 987654321,
                MunicipalityName = "Fjordby", MunicipalityNumber = "1234",
                PostalAddress = new CommunicationPartyPostalAddress { StreetAddress = "Storgata 1", PostOfficeBoxIdentifier = "12", PostalCode = 815 }
            };
            // The lookup test reads these two entries back as EdiAddress and PhoneNumber. There is
            // no fax entry, so FaxNumber stays null.
            clinic.ElectronicAddresses.Add(new CommunicationPartyElectronicAddress { TypeCodeValue = "E_EDI", Address = "post@fjordby.example" });
            clinic.ElectronicAddresses.Add(new CommunicationPartyElectronicAddress { TypeCodeValue = "E_TLF", Address = "12345678" });
            Register.Parties.Add(clinic);
            // The person and the service have only a parent organization name. The full-text
            // search for "fjordby" returns 1001 and 1003 but not 1002, so that search does not
            // match on ParentOrganizationName.
            Register.Parties.Add(new CommunicationParty { HerId = 1002, Type = CommunicationPartyType.Person, Name = "Kari Lege", ParentOrganizationName = "Fjordby legekontor" });
            Register.Parties.Add(new CommunicationParty { HerId = 1003, Type = CommunicationPartyType.Service, Name = "Fjordby legevakt", ParentOrganizationName = "Fjordby legekontor" });
            // Party 1004 has no certificates, so the certificate test gets null for it. The
            // full-text search finds it only through its organization number.
            Register.Parties.Add(new CommunicationParty { HerId = 1004, Type = CommunicationPartyType.Organization, Name = "Dalen sykehus", OrganizationNumber = 912345678 });
            // Only 1001 gets certificates. The certificate test compares these short arrays byte
            // for byte.
            Register.EncryptionCertificates[1001] = new byte[] { 1, 2, 3 };
            Register.SignatureCertificates[1001] = new byte[] { 4, 5, 6 };
            // Open comes last, after all the data is in place.
            _host = Register.Open(new Uri(RegisterAddress));
        }

        public void Dispose()
        {
            _host.Close();
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit create one AddressRegistryFixture for every test in this class, so
    /// the database and the register are set up once and shared.
    /// </summary>
    public class AddressRegistryTests : IClassFixture<AddressRegistryFixture>
    {
        private const string Cs = AddressRegistryFixture.ConnectionString;

        /// <summary>
        /// Each call builds a new connection service and a new search-parameter service, so no
        /// client state passes from one test to another.
        /// </summary>
        private static NHNAddressRegisterService NewRegisterService(string address)
        {
            var connection = new NHNConnectionService
            {
                ConnectionParameters = new ConnectionParameters { Uri = address, UserName = "user", Password = "secret" }
            };
            return new NHNAddressRegisterService(connection, new NHNSearchParamService());
        }

        private static NHNAddressRegisterService NewRegisterService()
        {
            return NewRegisterService(AddressRegistryFixture.RegisterAddress);
        }

        /// <summary>
        /// A minimal implementation of the connection interface with settable properties, which the
        /// object initializer in NewRegisterService fills.
        /// </summary>
        private class ConnectionParameters : IAddressRegistryConnectionParameters
        {
            public string Uri { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// The ids are sorted so the assertions do not depend on the order in which the register
        /// returns its hits.
        /// </summary>
        private static int[] HerIds(System.Collections.Generic.IEnumerable<CommunicationPartyBase> parties)
        {
            return parties.Select(p => p.HerId).OrderBy(id => id).ToArray();
        }

        /// <summary>
        /// The lower-case "fjordby" finds names written with a capital letter. OrganizationSearch
        /// by "Fjordby" returns only 1001 even though the service 1003 has the word in its name
        /// too, so each kind of search returns only its own party type.
        /// </summary>
        [Fact]
        public void SearchesTheRegisterByFullTextAndByKind()
        {
            var service = NewRegisterService();
            Assert.Equal(new[] { 1001, 1003 }, HerIds(service.FullTextSearch("fjordby")));
            Assert.Equal(new[] { 1004 }, HerIds(service.FullTextSearch("912345678")));
            Assert.Equal(new[] { 1001 }, HerIds(service.OrganizationSearch(new AddressRegisterSearchParameters { Name = "Fjordby" })));
            Assert.Equal(new[] { 1004 }, HerIds(service.OrganizationSearch(new AddressRegisterSearchParameters { OrganizationNumber = 912345678 })));
            Assert.Equal(new[] { 1002 }, HerIds(service.PersonSearch(new AddressRegisterSearchParameters { Name = "kari" })));
            Assert.Equal(new[] { 1003 }, HerIds(service.ServiceSearch(new AddressRegisterSearchParameters { Name = "legevakt" })));
        }

        [Fact]
        public void LooksUpAPartyByHerIdWithItsAddresses()
        {
            // SearchByHerId returns the base type, so the result is cast to read the party's own
            // properties.
            var party = (CommunicationParty)NewRegisterService().SearchByHerId(1001);
            Assert.Equal("Fjordby legekontor", party.Name);
            Assert.Equal(987654321, party.OrganizationNumber);
            Assert.Equal("post@fjordby.example", party.EdiAddress);
            Assert.Equal("12345678", party.PhoneNumber);
            Assert.Null(party.FaxNumber);
            // The register gives the postal code as a number, 815. The web service test later gets
            // this same code back as the text "0815".
            Assert.Equal(815, party.PostalAddress.PostalCode);
            Assert.Equal(CommunicationPartyType.Organization, party.Type);
            Assert.Equal("Fjordby legekontor", ((CommunicationParty)NewRegisterService().SearchByHerId(1002)).ParentOrganizationName);
        }

        [Fact]
        public void GetsTheCertificatesForEncryptionAndSignatureValidation()
        {
            var service = NewRegisterService();
            Assert.Equal(new byte[] { 1, 2, 3 }, service.GetCertificateForEncryption(1001));
            Assert.Equal(new byte[] { 4, 5, 6 }, service.GetCertificateForValidatingSignature(1001));
            // A party without a certificate gives null, not an exception.
            Assert.Null(service.GetCertificateForEncryption(1004));
        }

        [Fact]
        public void WhatTheRegisterDoesNotKnowGivesNothing()
        {
            var service = NewRegisterService();
            // An unknown text gives an empty result, and so does a person search by an
            // organization's name. An unknown HER-id gives null rather than an exception.
            Assert.Empty(service.FullTextSearch("Nowhere"));
            Assert.Empty(service.PersonSearch(new AddressRegisterSearchParameters { Name = "Fjordby legekontor" }));
            Assert.Null(service.SearchByHerId(4242));
            Assert.Null(service.GetCertificateForValidatingSignature(4242));
        }

        [Fact]
        public void AnUnreachableRegisterIsAnEndpointError()
        {
            // Nothing listens on port 18739. The client passes the WCF EndpointNotFoundException
            // on to the caller instead of returning null.
            Assert.Throws<EndpointNotFoundException>(() => NewRegisterService("http://localhost:18739/nhn/").SearchByHerId(1001));
        }

        [Fact]
        public void StoresGetsAndDeletesContacts()
        {
            // The register hit carries every field as a string. The Organization constructor
            // combines it with the address information, and the parent organization name becomes
            // the ParentOrg contact that the test checks after reading it back.
            var hit = new OrganizationResultElement { HerID = "1001", Name = "Fjordby legekontor", OrganizationNumber = "987654321", Parent_OrganizationName = "Fjordby kommune", ValidFrom = new DateTime(2020, 1, 2) };
            var info = new AddressInformationResult
            {
                ElectronicAddresses = new[] { new ElectronicAddressType { AddressType = new ElectronicAddressCodeType { Code = ElectronicAddressCodeTypeCode.E_EDI }, Address = "post@fjordby.example" } },
                GeographicAddresses = new[] { new GeographicAddressType { AddressType = new GeographicAddressCodeType { Code = GeographicAddressCodeTypeCode.PST }, Streetname = "Storgata", ZipCode = "0815" } }
            };
            var org = new Organization(hit, info);
            org.Idents.Add(new IdentClass("RSH", "77"));
            org.Certificates.Add(new Certificate { CertificatePEM = "PEM", Serial = "01", DN = "CN=Fjordby" });
            var fields = new FieldGroup(enumFieldGroupType.LinkPartner, "Link partner fields");
            fields.Fields.Add(new Field("ExtNotes", "note"));
            org.FieldGroups.Add(fields);

            string guid;
            // StoreContact returns the contact's guid as a string. The read that follows uses it
            // on a separate instance.
            using (var ar = new AddressRegistryBL(Cs))
            {
                guid = ar.StoreContact(org, enumContactCreator.HER);
            }
            Organization stored;
            using (var ar = new AddressRegistryBL(Cs))
            {
                stored = (Organization)ar.GetContactFromGuid(guid);
            }
            Assert.Equal("Fjordby legekontor", stored.Name);
            Assert.Equal("1001", stored.HerId);
            Assert.Equal(new DateTime(2020, 1, 2), stored.ValidFrom);
            Assert.Equal(enumContactCreator.HER, stored.ContactCreator);
            Assert.Equal("Fjordby kommune", stored.ParentOrg.Name);
            Assert.Equal(ElectronicAddressCodeTypeCode.E_EDI, stored.ElectronicAddresses.Single().AddressType);
            // The zip code stays the string "0815" with its leading zero.
            Assert.Equal("0815", stored.GeographicAddresses.Single().ZipCode);
            Assert.Equal("77", stored.Idents.Single().Ident);
            Assert.Equal("CN=Fjordby", stored.Certificates.Single().DN);
            Assert.Equal("note", stored.FieldGroups.Single(g => g.Type == enumFieldGroupType.LinkPartner).Fields.Single().Value);

            // The second store has a changed name and an added Email address. It must return the
            // same guid, which shows that it updates the contact instead of inserting a new one.
            stored.Name = "Fjordby legesenter";
            stored.ElectronicAddresses.Add(new ElectronicAddress(ElectronicAddressCodeTypeCode.Email, "mail@fjordby.example", null));
            using (var ar = new AddressRegistryBL(Cs))
            {
                Assert.Equal(guid, ar.StoreContact(stored, enumContactCreator.Link));
            }
            using (var ar = new AddressRegistryBL(Cs))
            {
                var updated = (Organization)ar.GetContactFromGuid(guid);
                Assert.Equal("Fjordby legesenter", updated.Name);
                Assert.Equal(enumContactCreator.Link, updated.ContactCreator);
                // The address added with type Email comes back with type E_EPO.
                Assert.Equal("mail@fjordby.example", updated.ElectronicAddresses.Single(a => a.AddressType == ElectronicAddressCodeTypeCode.E_EPO).Address);
                // The update keeps the parent organization's guid, so no second parent contact is
                // created.
                Assert.Equal(stored.ParentOrg.ContactGuid, updated.ParentOrg.ContactGuid);
            }
            using (var ar = new AddressRegistryBL(Cs))
            {
                // Deleting the organization leaves its parent contact in place, as the last
                // assertion checks.
                ar.DeleteContact(guid);
            }
            using (var ar = new AddressRegistryBL(Cs))
            {
                Assert.Null(ar.GetContactFromGuid(guid));
                Assert.NotNull(ar.GetContactFromGuid(stored.ParentOrg.ContactGuid));
            }
        }

        [Fact]
        public void AContactWithTwoFieldsOfOneNameInAGroupIsNotStored()
        {
            // A new guid makes the later null check refer only to this contact.
            var person = new Person { ContactGuid = Guid.NewGuid().ToString(), SurName = "Lege" };
            var fields = new FieldGroup(enumFieldGroupType.HsproFields, "HsPro");
            fields.Fields.Add(new Field("Id", "1"));
            // Two fields named "Id" in one group make StoreContact throw. Assert.Throws checks for
            // exactly Exception, not a subclass.
            fields.Fields.Add(new Field("Id", "2"));
            person.FieldGroups.Add(fields);
            using (var ar = new AddressRegistryBL(Cs))
            {
                Assert.Throws<Exception>(() => ar.StoreContact(person, enumContactCreator.AddReg));
            }
            using (var ar = new AddressRegistryBL(Cs))
            {
                // After the failed store, nothing is found under the guid, so no part of the
                // person was written.
                Assert.Null(ar.GetContactFromGuid(person.ContactGuid));
            }
        }

        [Fact]
        public void TheAddRegWebServiceAnswersFromTheHerRegister()
        {
            // The static login is set before the host is created, so the web service's register
            // calls go to the fixture's register.
            AddressRegistryBL.SetAdressRegistryLoginStatic(AddressRegistryFixture.RegisterAddress, "user", "secret");
            // The host runs on port 18733 over the test database. The finally block closes it, so
            // the port is freed even when an assertion fails.
            var host = Tests.LinkBusiness.Edges.EdgesDatabase.OpenOnItsOwnThread(AddRegServiceFactory.CreateAddRegServer(18733, Cs));
            try
            {
                var factory = new ChannelFactory<IAddRegService>(new BasicHttpBinding(), new EndpointAddress(host.BaseAddresses[0]));
                var client = factory.CreateChannel();

                var parties = client.GetCommunicationPartiesWrapper("fjordby", false, true);
                Assert.Equal("1001", parties.OrganizationResult.Single().HerID);
                // CountyName is filled from the party's municipality name.
                Assert.Equal("Fjordby", parties.OrganizationResult.Single().CountyName);
                Assert.Empty(parties.PersonResult);
                Assert.Equal("1003", parties.ServiceResult.Single().HerID);
                // With the same flags, the full name finds the person but a part of the name does
                // not. The client's PersonSearch, by contrast, found the person with a part of the
                // name.
                Assert.Equal("1002", client.GetCommunicationPartiesWrapper("Kari Lege", true, true).PersonResult.Single().HerID);
                Assert.Empty(client.GetCommunicationPartiesWrapper("Kari", true, true).PersonResult);

                var info = client.GetAddressInformationWrapper("1001");
                var edi = info.ElectronicAddresses.Single(a => a.AddressType.Code == ElectronicAddressCodeTypeCode.E_EDI);
                Assert.Equal("post@fjordby.example", edi.Address);
                // The register's numeric postal code 815 comes out here padded to four digits,
                // "0815".
                Assert.Equal("0815", info.GeographicAddresses.Single().ZipCode);
                // An unknown HER-id comes back as null across the service call.
                Assert.Null(client.GetAddressInformationWrapper("4242"));
                factory.Close();
            }
            finally
            {
                host.Close();
            }
        }
    }

    /// <summary>
    /// These tests share one settings file, and each deletes it at the end.
    /// </summary>
    public class AddRegConfigTests
    {
        [Fact]
        public void TheSettingsAreSavedBesideTheProgramAndLoadedBack()
        {
            var path = AddRegConfig.GetConfigFileName();
            File.Delete(path);
            // With no file, LoadConfig(false) throws FileNotFoundException, while LoadConfig(true)
            // returns the defaults, which include port 9006.
            Assert.Throws<FileNotFoundException>(() => AddRegConfig.LoadConfig(false));
            Assert.Equal(9006, AddRegConfig.LoadConfig(true).Port);

            var config = new AddRegConfig { Port = 9100, EnableWebserviceServer = false };
            config.HerWSConfig.Address = AddressRegistryFixture.RegisterAddress;
            config.HerWSConfig.Password.Content = "secret";
            AddRegConfig.SaveConfig(config);
            // The password is not written to the file as plain text, yet loading the file gives it
            // back.
            Assert.DoesNotContain("secret", File.ReadAllText(path));

            var loaded = AddRegConfig.LoadConfig(false);
            Assert.Equal(9100, loaded.Port);
            Assert.False(loaded.EnableWebserviceServer);
            Assert.Equal(AddressRegistryFixture.RegisterAddress, loaded.HerWSConfig.Address);
            Assert.Equal("secret", loaded.HerWSConfig.Password.Content);
            // The database name was never set here, so "AddressRegistry" is the default.
            Assert.Equal("AddressRegistry", loaded.DBConfig.Database);
            // The indexer takes a property name. It gives null for the valid port 9100 and a
            // non-null value for port 0.
            Assert.Null(loaded["Port"]);
            Assert.NotNull(new AddRegConfig { Port = 0 }["Port"]);
            File.Delete(path);
        }

        [Fact]
        public void AnEmptySettingsFileIsReplacedByTheDefaults()
        {
            var path = AddRegConfig.GetConfigFileName();
            File.WriteAllText(path, "");

            // LoadConfig(true) replaces the empty file with the defaults, so the LoadConfig(false)
            // that follows reads a valid file instead of failing.
            Assert.Equal(9006, AddRegConfig.LoadConfig(true).Port);
            Assert.Equal(9006, AddRegConfig.LoadConfig(false).Port);
            File.Delete(path);
        }
    }
}
