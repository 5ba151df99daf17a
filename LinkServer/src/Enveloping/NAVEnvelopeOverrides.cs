using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Adjusts outgoing envelope identity fields for the welfare agency, depending on which service
    /// is used.
    /// </summary>
    internal class NAVEnvelopeOverrides : IEnvelopeOverrides
    {
        public void GetDN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string DNTypeStr, out string DNValueStr)
        {
            // Dyntrekk does not use ebid:DN
            if (string.Compare(eo.Service, NAVProcessDescription.VederlagstrekkService, true) == 0)
            {
                DNTypeStr = null;
                DNValueStr = null;
            }
            else
            {
                // Warning: The NCA certificate also has a commonName with the same value, but since the ebxml specification 
                // mandates that it belongs in the ebxml:DN element, we put it here.
                DNTypeStr = "DN";
                DNValueStr = CertificateHelper.GetDN(cert);
            }
        }

        public void GetCN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out string CNTypeStr, out string CNValueStr)
        {
            // Dyntrekk does not use ebid:commonName
            if (string.Compare(eo.Service, NAVProcessDescription.VederlagstrekkService, true) == 0)
            {
                CNTypeStr = null;
                CNValueStr = null;
            }
            else
            {
                // Warning: The NCA certificate also has a commonName with the same value, but since the ebxml specification 
                // mandates that it belongs in the ebxml:commonName element, we put it here.
                // More info: NCA certificate has both value and commonName, but value must be used to address the recepient, if no orgnummer.
                CNTypeStr = "commonname";
                CNValueStr = CertificateHelper.GetCN(cert);
            }
        }

        public void TranslatePartyIds(EbXmlEnvelopeOutgoing eo, IList<EbXmlIdent> input, out List<EbXmlIdent> output)
        {
            // Special case: For Vederlagstrekk, the FDA does not support ENH on outgoing requests. So we
            // delete the EbXmlIdent with type == ENH if there is a HER.
            // YES, this behaviour existed in the old Profile Adapter implementation too.
            var hasHer = false;
            // Finds any HER identifier first, because the next loop needs to know about it before
            // deciding whether to drop ENH.
            foreach (var ident in input)
            {
                if (string.Compare(ident.TypeId, "HER", true) == 0)
                {
                    hasHer = true;
                }
            }

            // Apply translation from generic format to Profile Adapter specific format
            output = new List<EbXmlIdent>();
            foreach (var nullableIdent in input)
            {
                // Each entry is copied into a new ident, so the input list and its items are left
                // unchanged.
                var ident = new EbXmlIdent();
                // For the deduction service, ENH is dropped only when a HER is present. Without a
                // HER, ENH is kept and renamed.
                if (string.Compare(eo.Service, NAVProcessDescription.VederlagstrekkService, true) == 0 &&
                    string.Compare(nullableIdent.TypeId, "ENH", true) == 0 &&
                    hasHer == true)
                {
                    continue;
                }

                // ENH is renamed on every service. Other type ids pass through unchanged, and
                // identifier values are copied as they are.
                if (string.Compare(nullableIdent.TypeId, "ENH", true) == 0)
                {
                    // "ENH" is older CPP name for "orgnummer".
                    // Some trading partners may still be using the old "ENH" name in their CPAs.
                    ident.TypeId = "orgnummer";
                }
                else
                {
                    // Other jurisdictions may have different registration numbers, and these are exported as they are.
                    ident.TypeId = nullableIdent.TypeId;
                }
                ident.Ident = nullableIdent.Ident;
                output.Add(ident);
            }
        }

    }
}
