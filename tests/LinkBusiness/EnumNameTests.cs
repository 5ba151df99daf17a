using System.IO;
using System.Runtime.Serialization;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Xunit;

namespace Tests.LinkBusiness
{
    /// <summary>
    /// The schedule task type is stored as a number in schedule.task_type and sent over WCF by
    /// name: the names the server uses must land on the same members as LinkBusiness's.
    /// </summary>
    public class EnumNameTests
    {
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void ServerTaskTypesAreStoredAndSentAsTheBusinessMembers()
        {
            Assert.Equal(enumScheduleTaskType.NotifyByMail, (enumScheduleTaskType)(byte)enumScheduleTaskType.NotifyByEmail);
            Assert.Equal(11, (int)enumScheduleTaskType.SwitchCertificate);
            Assert.Equal(enumScheduleTaskType.PartnerUpdate, RoundTrip(enumScheduleTaskType.UpdatePartners));
            Assert.Equal(enumScheduleTaskType.SMSLink, RoundTrip(enumScheduleTaskType.SmsLinkReceipts));
        }
    }
}
