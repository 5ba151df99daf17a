/*
 * Tests the Link database's LINQ to SQL mapping and the conversion between UL objects and row
 * classes, all without a database. Most tests build a UL object, fill a fresh row from it with
 * fromUL (populateFromUL for routing), convert back with toUL or populateToUL, and compare the
 * fields. The fields are compared in grouped object arrays, so one assertion covers a whole group.
 * One test instead round-trips a message satellite through DataContractSerializer. Another checks
 * that the server's enum members and the names they are stored under read back as the business
 * members. Where an expected value differs from the one set, the test pins the member the mapping
 * reads back.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;
using enumScheduleTaskType = Galbemex.Samhandling.Link.LinkBusiness.Classes.enumScheduleTaskType;

namespace Tests.LinkBusiness
{
    /// <summary>
    /// The LINQ to SQL model of the Link database, and the mapping between the UL objects the GUI
    /// and server hand over and the rows they are stored in.
    /// </summary>
    public class ModelMappingTests
    {
        [Fact]
        public void MappingModelLoadsEveryTableAndAssociation()
        {
            // AttributeMappingSource builds the model from the attributes on the data context
            // type; listing the tables loads every table's mapping.
            MetaModel model = new AttributeMappingSource().GetModel(typeof(linqUniqueLinkDataContext));
            List<MetaTable> tables = model.GetTables().ToList();
            // The exact number of mapped tables, so adding or removing a table changes this
            // expected count.
            Assert.Equal(110, tables.Count);
            foreach (MetaTable table in tables)
            {
                // Every table needs identity members, and each association pairs its keys one to
                // one.
                Assert.NotEmpty(table.RowType.IdentityMembers);
                foreach (MetaAssociation association in table.RowType.Associations)
                    Assert.Equal(association.ThisKey.Count, association.OtherKey.Count);
            }
            MetaType message = model.GetMetaType(typeof(message));
            // The message table must map an association from message to itself through the member
            // message1.
            Assert.Contains(message.Associations, a => a.ThisMember.Name == "message1" && a.OtherType.Type == typeof(message));
        }

        [Fact]
        public void PartnerWithEachKindOfAgreementMapsBackWithoutLoss()
        {
            // CreatedBy is set as Manual; the expected values further down read it back as
            // Manually.
            var plain = new ULPartnerAgreementPlain { OrgId = 3, OutserverId = 4, IsDefaultOutgoing = true, CreatedBy = enumPartnerCreationType.Manual };
            plain.OutserverMessageTypeOverride = new ObservableCollection<ULOutserverMessageTypeOverride> { new ULOutserverMessageTypeOverride { OutserverId = 5, MessageType = "DIALOGMELDING" } };
            plain.DoubleSigningMessages = new ObservableCollection<ULDoubleSigningMessages> { new ULDoubleSigningMessages { MessageType = "RESEPT" } };
            var symCrypt = new ULPartnerAgreementSymCrypt { OrgId = 3 };
            symCrypt.SymCryptSetting = new ULSymCryptSetting
            {
                Algorithm = enumSymCryptAlgorithm.DES,
                Key = "secret",
                DoKeyHash = true,
                KeyHashAlgorithm = enumKeyHashAlgorithm.MITStringToKey,
                DESSetting = new ULSymCryptDESSetting { IV = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, CipherMode = CipherMode.CBC, PaddingAlgorithm = enumPaddingAlgorithm.Infodoc }
            };
            var ebxml = new ULPartnerAgreementEbxml { OrgId = 3, CpaId = "cpa-1", PartyNamePartner = "Them", PartyNameOrg = "Us" };
            ebxml.Cppa = new ULCppa { XmlCpaBase64 = "PENQQS8+", Process = enumEbxmlProcess.Kith, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = 2 } };
            // AutoCreated is set as Automatic; the expected values below read it back as
            // Incoming_message.
            var partner = new ULpartner { Name = "Legekontoret", EmailAddress = "post@lege.example", Certificate = "CERT", CertificateSigning = "SIGN", PartnerGuid = "g-1", ExtZip = "0150", ExtNotes = "notes", AutoUpdate = true, AutoCreated = enumPartnerCreationType.Automatic };
            partner.PartnerAgreements.Add(plain);
            partner.PartnerAgreements.Add(symCrypt);
            partner.PartnerAgreements.Add(ebxml);

            // A fresh partner row is filled from the UL partner with fromUL, and toUL then builds
            // a new ULpartner from that row.
            ULpartner back = new partner().fromUL<partner, ULpartner>(partner).toUL<partner, ULpartner>();

            Assert.Equal(new object[] { "Legekontoret", "post@lege.example", "CERT", "SIGN", "g-1", "0150", "notes", true, enumPartnerCreationType.Incoming_message },
                new object[] { back.Name, back.EmailAddress, back.Certificate, back.CertificateSigning, back.PartnerGuid, back.ExtZip, back.ExtNotes, back.AutoUpdate, back.AutoCreated });
            // The agreements come back in the order added, which the indexed reads below depend
            // on.
            Assert.Equal(new[] { enumAgreementType.Plain, enumAgreementType.SymCrypt, enumAgreementType.Ebxml }, back.PartnerAgreements.Select(a => a.AgreementType).ToArray());
            var backPlain = back.PartnerAgreements[0];
            Assert.Equal(new object[] { 3, 4, true, enumPartnerCreationType.Manually, 5, "DIALOGMELDING", "RESEPT" },
                new object[] { backPlain.OrgId, backPlain.OutserverId, backPlain.IsDefaultOutgoing, backPlain.CreatedBy, backPlain.OutserverMessageTypeOverride[0].OutserverId, backPlain.OutserverMessageTypeOverride[0].MessageType, backPlain.DoubleSigningMessages[0].MessageType });
            var backSym = ((ULPartnerAgreementSymCrypt)back.PartnerAgreements[1]).SymCryptSetting;
            Assert.Equal(new object[] { enumSymCryptAlgorithm.DES, "secret", true, enumKeyHashAlgorithm.MITStringToKey, CipherMode.CBC, enumPaddingAlgorithm.Infodoc },
                new object[] { backSym.Algorithm, backSym.Key, backSym.DoKeyHash, backSym.KeyHashAlgorithm, backSym.DESSetting.CipherMode, backSym.DESSetting.PaddingAlgorithm });
            // The IV is compared on its own as a byte array, element by element.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, backSym.DESSetting.IV);
            var backEbxml = (ULPartnerAgreementEbxml)back.PartnerAgreements[2];
            Assert.Equal(new object[] { "cpa-1", "Them", "Us", "PENQQS8+", enumEbxmlProcess.Kith, 2 },
                new object[] { backEbxml.CpaId, backEbxml.PartyNamePartner, backEbxml.PartyNameOrg, backEbxml.Cppa.XmlCpaBase64, backEbxml.Cppa.Process, backEbxml.Cppa.CppTemplate.CppTemplateId });
        }

        [Fact]
        public void AgreementSatelliteKeepsItsIdAndMessageListsThroughTheDataContract()
        {
            var ebxml = new ULPartnerAgreementEbxml { PartnerAgreementId = 9, CpaId = "cpa-1" };
            ebxml.OutserverMessageTypeOverride = new ObservableCollection<ULOutserverMessageTypeOverride> { new ULOutserverMessageTypeOverride { OutserverId = 5, MessageType = "DIALOGMELDING" } };
            ebxml.DoubleSigningMessages = new ObservableCollection<ULDoubleSigningMessages> { new ULDoubleSigningMessages { MessageType = "RESEPT" } };
            // A DataContractSerializer round trip of the satellite, with no row class involved.
            var serializer = new DataContractSerializer(typeof(ULMessageInfoPartner));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new ULMessageInfoPartner(enumMessageInfoSatelliteType.DestinationPartner) { PartnerAgreement = ebxml });
            stream.Position = 0;

            // An Ebxml agreement placed on the satellite must come back as the satellite subtype
            // ULPartnerAgreementEbxmlSatellite, with its id and both message lists.
            var back = Assert.IsType<ULPartnerAgreementEbxmlSatellite>(((ULMessageInfoPartner)serializer.ReadObject(stream)).PartnerAgreement);

            Assert.Equal(new object[] { 9, "cpa-1", 5, "DIALOGMELDING", "RESEPT" },
                new object[] { back.PartnerAgreementId, back.CpaId, back.OutserverMessageTypeOverride.Single().OutserverId, back.OutserverMessageTypeOverride.Single().MessageType, back.DoubleSigningMessages.Single().MessageType });
        }

        [Fact]
        public void PostboxWithItsAdapterAndScheduleMapsBack()
        {
            var postbox = new ULpostbox { Name = "Innboks", CreatePartnerByIncoming = true };
            postbox.Adapter.ProtocolType = enumProtocolType.Pop3;
            postbox.Adapter.AdapterPop3 = new ULadapterPop3 { Server = "mail.example", Port = 995, Username = "link", Password = "pw" };
            // A Postbox task with a 120 interval and Active false, all expected back unchanged
            // after the row trip.
            postbox.ScheduleEntry = new ScheduleEntry { TaskType = (int)enumScheduleTaskType.Postbox, TaskDesc = "Download", Interval = 120, Active = false };

            ULpostbox back = new postbox().fromUL<postbox, ULpostbox>(postbox).toUL<postbox, ULpostbox>();

            Assert.Equal(new object[] { "Innboks", true, enumProtocolType.Pop3, "mail.example", 995, "link", "pw" },
                new object[] { back.Name, back.CreatePartnerByIncoming, back.Adapter.ProtocolType, back.Adapter.AdapterPop3.Server, back.Adapter.AdapterPop3.Port, back.Adapter.AdapterPop3.Username, back.Adapter.AdapterPop3.Password });
            Assert.Equal(new object[] { (int)enumScheduleTaskType.Postbox, "Download", 120, false },
                new object[] { back.ScheduleEntry.TaskType, back.ScheduleEntry.TaskDesc, back.ScheduleEntry.Interval, back.ScheduleEntry.Active });
        }

        [Fact]
        public void OutserverMapsBackAndKeepsOnlyTheSettingsOfItsProtocol()
        {
            var outserver = new ULoutserver { Name = "Ut", IsDefaultOutserver = true, Adapter = new ULadapter { ProtocolType = enumProtocolType.Smtp } };
            outserver.Adapter.AdapterSmtp = new ULadapterSmtp { Server = "smtp.example", Port = 587, Username = "u", Password = "p", EnableSsl = true };
            // Pop3 settings on an SMTP adapter: only the settings of the adapter's protocol
            // survive the mapping.
            outserver.Adapter.AdapterPop3 = new ULadapterPop3 { Server = "not stored" };

            ULoutserver back = new outserver().fromUL<outserver, ULoutserver>(outserver).toUL<outserver, ULoutserver>();

            // The trailing null shows that the Pop3 settings come back, but without the server set
            // above.
            Assert.Equal(new object[] { "Ut", true, enumProtocolType.Smtp, "smtp.example", 587, "u", "p", true, null },
                new object[] { back.Name, back.IsDefaultOutserver, back.Adapter.ProtocolType, back.Adapter.AdapterSmtp.Server, back.Adapter.AdapterSmtp.Port, back.Adapter.AdapterSmtp.Username, back.Adapter.AdapterSmtp.Password, back.Adapter.AdapterSmtp.EnableSsl, back.Adapter.AdapterPop3.Server });
        }

        [Fact]
        public void AdapterKindWithoutItsOwnTableIsKeptAsXml()
        {
            // An EDIStor adapter carries its settings in AdapterFtp.
            var adapter = new ULadapter { ProtocolType = enumProtocolType.EDIStor };
            adapter.AdapterFtp = new ULadapterFtp { Server = "ftp.example", Port = 2121, Username = "edi", Security = Starksoft.Net.Ftp.FtpSecurityProtocol.None };

            var row = new adapter().fromUL<adapter, ULadapter>(adapter);
            ULadapter back = row.toUL<adapter, ULadapter>();

            // These settings are kept in a single adapter_xmls row rather than a table of their
            // own.
            Assert.Single(row.adapter_xmls);
            Assert.Equal(new object[] { "ftp.example", 2121, "edi", Starksoft.Net.Ftp.FtpSecurityProtocol.None },
                new object[] { back.AdapterFtp.Server, back.AdapterFtp.Port, back.AdapterFtp.Username, back.AdapterFtp.Security });
        }

        [Fact]
        public void OrgAndIntegrationWithARoutingTreeMapBack()
        {
            var org = new ULorg { Name = "Sykehuset", EmailAddress = "post@sykehus.example", HerRegistryUsername = "her" };
            org.OrgIdents = new ObservableCollection<ULident> { new ULident { TypeId = "HER", Ident = "12345" } };
            // The org row is made first, so the integration row below can refer to it.
            var orgRow = new org().fromUL<org, ULorg>(org);

            var integration = new ULintegration { Name = "EPJ", AutoUsername = "epj", AutoPassword = "pw" };
            integration.InSetting = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = "/var/in" } };
            integration.ScheduleEntry = new ScheduleEntry { Interval = 30 };
            // The integration row is linked to the org row, which is where the OrgName read back
            // ("Sykehuset") comes from.
            var integrationRow = new integration { org = orgRow }.fromUL<integration, ULintegration>(integration);
            ULintegration integrationBack = integrationRow.toUL<integration, ULintegration>();

            // The routing tree: a sender-address node with one integration endpoint, a
            // message-type routing below it with one partner-agreement endpoint, and a failing
            // default node.
            var senderNode = new ULroutingNodeSenderAddress("lab@sykehus.example");
            senderNode.Endpoints.Add(new ULroutingEndpointIntegration { Integration = new ULintegration { IntegrationId = 5 } });
            var typeRouting = new ULroutingMessageType();
            var typeNode = new ULroutingNodeMessageType { MessageTypes = new List<string> { "APPREC", "SVAR" } };
            typeNode.Endpoints.Add(new ULroutingEndpointPartnerAgreement { Partner = new ULpartner { PartnerId = 7 }, PartnerAgreement = new ULPartnerAgreementPlain { PartnerAgreementId = 9 } });
            typeRouting.RoutingNodes.Add(typeNode);
            senderNode.ChildRouting = typeRouting;
            var routing = new ULroutingSenderAddress();
            routing.RoutingNodes.Add(senderNode);
            routing.DefaultNode = new ULroutingNodeDefault { Fail = true };
            var routingRow = new routing();
            // Routing uses populateFromUL and populateToUL on the row rather than fromUL and toUL.
            routingRow.populateFromUL(routing);
            ULrouting back = routingRow.populateToUL();

            ULorg orgBack = orgRow.toUL<org, ULorg>();
            Assert.Equal(new object[] { "Sykehuset", "post@sykehus.example", "her", "HER", "12345" },
                new object[] { orgBack.Name, orgBack.EmailAddress, orgBack.HerRegistryUsername, orgBack.OrgIdents[0].TypeId, orgBack.OrgIdents[0].Ident });
            Assert.Equal(new object[] { "EPJ", "Sykehuset", "epj", "pw", enumProtocolType.Hdd, "/var/in", 30 },
                new object[] { integrationBack.Name, integrationBack.OrgName, integrationBack.AutoUsername, integrationBack.AutoPassword, integrationBack.InSetting.ProtocolType, integrationBack.InSetting.AdapterHdd.Directory, integrationBack.ScheduleEntry.Interval });
            Assert.IsType<ULroutingSenderAddress>(back);
            Assert.True(back.DefaultNode.Fail);
            var backSender = Assert.IsType<ULroutingNodeSenderAddress>(Assert.Single(back.RoutingNodes));
            Assert.Equal("lab@sykehus.example", backSender.SenderAddress);
            Assert.Equal(5, Assert.IsType<ULroutingEndpointIntegration>(Assert.Single(backSender.Endpoints)).Integration.IntegrationId);
            var backTypeNode = Assert.IsType<ULroutingNodeMessageType>(Assert.Single(Assert.IsType<ULroutingMessageType>(backSender.ChildRouting).RoutingNodes));
            Assert.Equal(new[] { "APPREC", "SVAR" }, backTypeNode.MessageTypes);
            var partnerEndpoint = Assert.IsType<ULroutingEndpointPartnerAgreement>(Assert.Single(backTypeNode.Endpoints));
            Assert.Equal(new[] { 7, 9 }, new[] { partnerEndpoint.Partner.PartnerId, partnerEndpoint.PartnerAgreement.PartnerAgreementId });
        }

        [Fact]
        public void StageSatelliteAndTaskNamesOfTheServerReadBackAsTheBusinessMembers()
        {
            // Each member is converted to its stored form and back: SplitMessage reads back as
            // FindReceiversAndSplitMessage, and SendToIntegration reads back as SendMessage.
            Assert.Equal(enumProcessStage.FindReceiversAndSplitMessage, EnumSerializer<enumProcessStage>.convertEnum(EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.SplitMessage)));
            Assert.Equal(enumProcessStage.SendMessage, EnumSerializer<enumProcessStage>.convertEnum(EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.SendToIntegration)));

            var msg = new message();
            var written = new ULMessageInfoIntegration(enumMessageInfoSatelliteType.SenderIntegration) { Integration = new ULintegrationBase { IntegrationId = 5, Name = "EPJ" } };
            // The satellite is written as SenderIntegration and added to the message under that
            // type.
            msg.AddSatellite(new message_info_integration().fromUL<message_info_integration, ULMessageInfoIntegration>(written), written.MessageInfoSatelliteType);
            Assert.Equal(5, msg.SourceIntegration().integration_id);
            var read = new ULMessageInfoIntegration();
            msg.SourceIntegration().message_info.populateToUL(read);
            // The same satellite reads back typed as SourceIntegration.
            Assert.Equal(enumMessageInfoSatelliteType.SourceIntegration, read.MessageInfoSatelliteType);

            // SwitchCertificate, stored through a schedule row, reads back as CertificatesSwitch.
            var schedule = new schedule().fromUL<schedule, ScheduleEntry>(new ScheduleEntry { TaskType = (int)enumScheduleTaskType.SwitchCertificate });
            Assert.Equal(enumScheduleTaskType.CertificatesSwitch, (enumScheduleTaskType)schedule.toUL<schedule, ScheduleEntry>().TaskType);
        }
    }
}
