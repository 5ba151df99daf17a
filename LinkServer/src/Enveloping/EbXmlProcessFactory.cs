/*
 * Chooses the ebXML process description that matches the process set in a partner agreement's
 * CPPA. One method serves outgoing messages being enveloped and one serves incoming messages being
 * de-enveloped. A third picks the envelope overrides for a process type. The two process methods
 * switch over the same six enumEbxmlProcess values and throw ArgumentOutOfRangeException for any
 * other value. The overrides method never throws and falls back to KiTH overrides.
 */
using System;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public static class EbXmlProcessFactory
    {
        /// <summary>
        /// Create the correct ebXML process based on the process of the given partner agreement.
        /// </summary>
        public static ILinkProcessDescription CreateEbXmlProcessForEnveloping(ULPartnerAgreementEbxml partnerAgreement, string messageType, Stream messageBody, ILog log)
        {
            // The constructor inputs differ by process. Only KiTH receives the message body
            // stream. NOARK5, Ehandel and MFR receive the agreement and message type, NPR receives
            // only the message type, and FenreRel receives only the log.
            switch (partnerAgreement.Cppa.Process)
            {
                case enumEbxmlProcess.KIT_H: return new KiTHProcessDescription(messageType, messageBody, log);
                case enumEbxmlProcess.NOARK5: return new NoarkProcessDescription(partnerAgreement, messageType, log);
                case enumEbxmlProcess.Ehandel: return new NAVProcessDescription(partnerAgreement, messageType, log);
                case enumEbxmlProcess.MFR: return new MFRProcessDescription(partnerAgreement, messageType, log);
                case enumEbxmlProcess.FenreRel: return new FenreRelProcessDescription(log);
                case enumEbxmlProcess.NPR: return new NPRProcessDescription(messageType, log);
                default: throw new ArgumentOutOfRangeException(string.Format("Unknown ebXmlProcess ({0}).", partnerAgreement.Cppa.Process));
            }
        }

        /// <summary>
        /// Create the correct ebXML process based on the process of the given partner agreement.
        /// </summary>
        public static ILinkProcessDescription CreateEbXmlProcessForDeenveloping(ULPartnerAgreementEbxml partnerAgreement, EbXmlEnvelopeIncoming ebXmlData, ILog log)
        {
            switch (partnerAgreement.Cppa.Process)
            {
                // Here every description is built from the incoming envelope data and the log. The
                // partner agreement serves only to select the case.
                case enumEbxmlProcess.KIT_H: return new KiTHProcessDescription(ebXmlData, log);
                case enumEbxmlProcess.NOARK5: return new NoarkProcessDescription(ebXmlData, log);
                case enumEbxmlProcess.Ehandel: return new NAVProcessDescription(ebXmlData, log);
                case enumEbxmlProcess.MFR: return new MFRProcessDescription(ebXmlData, log);
                case enumEbxmlProcess.FenreRel: return new FenreRelProcessDescription(ebXmlData, log);
                case enumEbxmlProcess.NPR: return new NPRProcessDescription(ebXmlData, log);
                default: throw new ArgumentOutOfRangeException(string.Format("Unknown ebXmlProcess ({0}).", partnerAgreement.Cppa.Process));
            }
        }

        /// <summary>
        /// Create envelope override extension based for the given ebxmlProcessType.
        /// </summary>
        public static IEnvelopeOverrides CreateEnvelopeOverride(enumEbxmlProcess processType)
        {
            switch (processType)
            {
                // Only Ehandel maps to NAV overrides. Every other process, including values not
                // listed in the enum switch, gets KiTH overrides instead of an exception.
                case enumEbxmlProcess.Ehandel:
                    return new NAVEnvelopeOverrides();
                default:
                    return new KiTHEnvelopeOverrides();
            }

            
        }
    }
}
