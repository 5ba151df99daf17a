/*
 * Supplies KiTH values for an outgoing ebXML envelope. The distinguished and common names are read
 * from the given certificate and labelled "DN" and "COMMONNAME", and party identities pass through
 * unchanged. No method reads the envelope argument.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using CryptoTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    class KiTHEnvelopeOverrides : IEnvelopeOverrides
    {
        public void GetDN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string DNTypeStr, out string DNValueStr)
        {
            DNTypeStr = "DN";
            DNValueStr = CryptoTools_v1.CertificateHelper.GetDN(cert);
        }

        public void GetCN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string CNTypeStr, out string CNValueStr)
        {
            CNTypeStr = "COMMONNAME";
            CNValueStr = CryptoTools_v1.CertificateHelper.GetCN(cert);
        }

        public void TranslatePartyIds(EbXmlEnvelopeOutgoing eo, IList<EbXmlIdent> input, out List<EbXmlIdent> output)
        {
            // Builds a new list holding the same identities in the same order; the input list
            // itself is not returned.
            output = new List<EbXmlIdent>();
            foreach(EbXmlIdent ident in input)
            {
                output.Add(ident);
            }
        }
    }
}
