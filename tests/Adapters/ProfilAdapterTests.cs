/*
 * Each test builds a Profil database from profil.sql through the field initializer and drops it in
 * Dispose. A parsed message handed to SaveMessage must land in OM_INNBOKS. An incoming receipt is
 * stored too and marks the sent message in OM_MELDINGER. A message without its id is refused
 * before anything is stored.
 */
using System;
using System.IO;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ProfilApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Xunit;

namespace Tests.Adapters
{
    /// <summary>ProfilApplicationAdapter on a Profil database of its own on the SQL Server stand-in (Data/profil.sql).</summary>
    public class ProfilAdapterTests : IDisposable
    {
        private readonly string _db = AdapterData.CreateDatabase("adapters_profil", "profil.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        [Fact]
        public void SaveMessagePutsTheMessageInTheInboxAndReturnsAPositiveReceipt()
        {
            MemoryStream stream;
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml"), out stream);

            var appRec = new ProfilApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, null, false);

            string error;
            Assert.Equal(AppRecCommon.Status.Ok, appRec.GetStatus(out error));
            var row = AdapterData.Rows(_db, "SELECT FODT_DATO, PERSNR, MELDINGS_TYPE, MELDINGS_ID, FORRIGE_ID, DIALOG_ID, TIL_ORG, TIL_ORG2, AUT_HERID, APPREC_STATUS, MELDING FROM OM_INNBOKS").Single();
            // The first ten columns are compared as values, including the two receiving units and
            // AUT_HERID taken from the message. APPREC_STATUS stays empty for an ordinary message,
            // and MELDING holds the parsed bytes.
            Assert.Equal(new object[] { new DateTime(1975, 3, 15), "10081", "DIALOG_NOTAT", "6f1c2d3e-0000-4000-8000-000000000001", "6f1c2d3e-0000-4000-8000-000000000000", "6f1c2d3e-0000-4000-8000-0000000000cc", "BUP Byen", "Poliklinikk", "223", DBNull.Value }, row.Take(10).ToArray());
            Assert.Equal(stream.ToArray(), (byte[])row[10]);
        }

        [Fact]
        public void IncomingReceiptIsStoredAndSetsTheReceiptStatusOfTheSentMessage()
        {
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            Assert.Null(new ProfilApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", appRec, stream, null, false));

            // The receipt goes into the inbox with APPREC_STATUS "2", and the sent message row
            // from the script gets KVITTERINGS_STATUS "A".
            Assert.Equal("2", AdapterData.Rows(_db, "SELECT APPREC_STATUS FROM OM_INNBOKS").Single()[0]);
            Assert.Equal("A", AdapterData.Rows(_db, "SELECT KVITTERINGS_STATUS FROM OM_MELDINGER").Single()[0]);
        }

        [Fact]
        public void MessageWithoutIdIsRefusedAndNotStored()
        {
            MemoryStream stream;
            // Parsing still succeeds without the MsgId element. The exception comes from
            // SaveMessage, and the empty inbox shows that nothing was written before it.
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml").Replace("<MsgId>6f1c2d3e-0000-4000-8000-000000000001</MsgId>", ""), out stream);

            Assert.Throws<MandatoryTagMissingException>(() => new ProfilApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, null, false));
            Assert.Empty(AdapterData.Rows(_db, "SELECT MELDINGS_ID FROM OM_INNBOKS"));
        }
    }
}
