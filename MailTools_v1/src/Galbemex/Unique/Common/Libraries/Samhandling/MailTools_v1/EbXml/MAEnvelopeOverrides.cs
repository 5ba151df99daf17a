using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Class implementing the enveloping overrides FenreRel requires for the outgoing ebxml envelope.
    /// </summary>
    public class MAEnvelopeOverrides : IEnvelopeOverrides
    {
        /// <summary>
        /// This override will modify the DN for the EbXmlEnvelopeOutgoing object.
        /// </summary>
        /// <param name="eo">The EbXmlEnvelopeOutgoing to manage.</param>
        /// <param name="cert">The certificate the dn should be fetched from.</param>
        /// <param name="DNTypeStr">Fill in the preferred type for type attribute for DN on a element.</param>
        /// <param name="DNValueStr">Fill in the preferred value for value attribute for DN on a element.</param>
        public void GetDN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string DNTypeStr, out string DNValueStr)
        {
            // The type attribute is the literal "DN", and the value is the certificate's
            // distinguished name from CertificateHelper.
            DNTypeStr = "DN";
            DNValueStr = CertificateHelper.GetDN(cert);
        }

        /// <summary>
        /// This override will modify the CN for the EbXmlEnvelopeOutgoing object.
        /// </summary>
        /// <param name="eo">The EbXmlEnvelopeOutgoing to manage.</param>
        /// <param name="cert">The certificate the CN should be fetched from.</param>
        /// <param name="CNTypeStr">Fill in the preferred type for type attribute for CN on a element.</param>
        /// <param name="CNValueStr">Fill in the preferred value for value attribute for CN on a element.</param>
        public void GetCN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string CNTypeStr, out string CNValueStr)
        {
            // The type attribute is the literal "COMMONNAME", and the value is the certificate's
            // CN.
            CNTypeStr = "COMMONNAME";
            CNValueStr = CertificateHelper.GetCN(cert);
        }

        /// <summary>
        /// This override will create a new version of the partyIds for the EbXmlEnvelopeOutgoing object.
        /// </summary>
        /// <param name="eo">The EbXmlEnvelopeOutgoing to manage.</param>
        /// <param name="input">The input list.</param>
        /// <param name="output">The output list.</param>
        public void TranslatePartyIds(EbXmlEnvelopeOutgoing eo, IList<EbXmlIdent> input, out List<EbXmlIdent> output)
        {
            // Produces a new list with the same identities in the same order, with no translation.
            // A null input throws when the loop starts.
            output = new List<EbXmlIdent>();
            foreach (var ident in input)
            {
                output.Add(ident);
            }
        }
    }
}
