using System;
using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;

namespace Tests.Server.Processing
{
    public partial class ProcessingTests
    {
        /// <summary>
        /// An integration with EPJ attachment handling on: the MFR message names itself by its
        /// reference and waits; the EPJ message refers to it in AnnetDok and is its main message.
        /// </summary>
        [Fact]
        public void AnAttachmentWaitsForItsMainMessageAndIsThenLinkedToIt()
        {
            string epjIn = Folder("epj-in"), bOut = Folder("b-out"), reference = Guid.NewGuid().ToString("N");
            ULintegration integration;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "attorg");
                var b = StoreIntegration(bl, org, Folder("b-in"), bOut);
                integration = new ULintegration { Name = "attorg-epj", OrgId = org.OrgId, InSetting = Hdd(epjIn), OutSetting = Hdd(Folder("epj-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 }, EnableAttachments = true };
                integration.AttachmentSettingsList.Add(new AttachmentSetting { Type = enumAttachmentHandlerType.EPJ, EPJ = new EPJAttachmentSetting() });
                integration.Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() };
                integration.Routing.DefaultNode.Endpoints.Add(new ULroutingEndpointIntegration(b));
                integration.IntegrationId = bl.storeIntegration(integration);
            }
            File.WriteAllText(Path.Combine(epjIn, "vedlegg.xml"), "<mfrFodsel><Meldingsinfo><referanseDenneMelding>" + reference + "</referanseDenneMelding></Meldingsinfo></mfrFodsel>");
            Run(integration);
            Assert.Empty(Directory.GetFiles(bOut));

            File.WriteAllText(Path.Combine(epjIn, "hoved.xml"), "<EPJMELD><AnnetDok><dokID>" + reference + "</dokID></AnnetDok></EPJMELD>");
            Run(integration);

            Assert.Contains("<EPJMELD>", File.ReadAllText(Assert.Single(Directory.GetFiles(bOut, "*.xml"))));
            using (var bl = Backend())
                Assert.Equal(1, Assert.Single(bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.AllExceptDeleted, 0, 100, "attorg")).AttachmentCount);
        }
    }
}
