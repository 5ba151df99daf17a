using System;
using System.Collections.Generic;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

using Galbemex.Unique.Common.Libraries.Tools;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public static class EbXmlEnvelopingHelper
    {
        /// <summary>
        /// Returns null when the organisation has no certificate, or has one but no private key. It
        /// throws only when the certificate and key are present but cannot be combined into an X509
        /// object.
        /// </summary>
        public static X509Certificate2 GetDecryptionCertForOrg(ULorgBase org, ILog log)
        {
            // Before we can create the actual object we need to make sure that there is atually a certificate part available (suspected)
            if (String.IsNullOrEmpty(org.Certificate))
            {
                return null;
            }

            // In addition we need to check if the org object that came, has the private key but not both signing and certficate.
            if(String.IsNullOrEmpty(org.PrivateKey))
            {
                log.Warn(String.Format("Unable to get certificate. The organization has a certificate PEM but no private key available. Org name ({0})", org.Name));
                return null;
            }
            
            try 
            { 
                return CertificateHelper.CreateX509(org.Certificate, org.PrivateKey);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Invalid certificate and/or private key on organization. Could not create a valid X509 certificate object. Org name ({0})", org.Name), ex);
            }
        }

        public static X509Certificate2 GetSigningCertForOrg(ULorgBase org, ILog log)
        {
            // The signing certificate and its key are chosen together. When CertificateSigning is
            // empty, both the general certificate and the general key are used, so the two never
            // come from different pairs.
            string cert = org.CertificateSigning != null && org.CertificateSigning.Length > 0 ? org.CertificateSigning : org.Certificate;
            string key = org.CertificateSigning != null && org.CertificateSigning.Length > 0 ? org.PrivateKeySigning : org.PrivateKey;

            // Before we can create the actual object we need to make sure that there is atually a certificate part available (suspected)
            if (String.IsNullOrEmpty(cert))
                return null;

            // In addition we need to check if the org object that came, has the private key but not both signing and certficate.
            if (String.IsNullOrEmpty(key))
            {
                log.Warn(String.Format("Unable to get certificate. The organization has a certificate PEM but no private key available for signing. Org name ({0})", org.Name));
                return null;
            }

            try 
            { 
                return CertificateHelper.CreateX509(cert, key);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Invalid signing certificate and/or private key on organization. Could not create a valid X509 certificate object. Org name ({0})", org.Name), ex);
            }
        }

        /// <summary>
        /// Only the partner's public certificate is loaded, with no private key. It returns null
        /// when the partner has no certificate.
        /// </summary>
        public static X509Certificate2 GetEncryptionCertForPartner(ULpartnerBase p, ILog log)
        {
            // Before we can create the actual object we need to make sure that there is actually a certificate part available (suspected)
            if (String.IsNullOrEmpty(p.Certificate))
                return null;

            try 
            { 
                return CertificateHelper.CreateX509(p.Certificate);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Invalid certificate and/or private key on partner. Could not create a valid X509 certificate object. Partner name ({0})", p.Name), ex);
            }
        }

        public static X509Certificate2 GetSigningCertForPartner(ULpartnerBase p, ILog log)
        {
            // The signing certificate is preferred when present, and the general certificate is
            // used otherwise. Only the public part is needed to verify a signature.
            string cert = p.CertificateSigning != null && p.CertificateSigning.Length > 0 ? p.CertificateSigning : p.Certificate;

            // Before we can create the actual object we need to make sure that there is actually a certificate part available (suspected)
            if (String.IsNullOrEmpty(cert))
                return null;

            try 
            {
                return CertificateHelper.CreateX509(cert);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Invalid signing certificate and/or private key on partner. Could not create a valid X509 certificate object. Partner name ({0})", p.Name), ex);
            }
        }

        public static ULMessageInfoReceipt CreatePositiveEbXmlReceiptInfo(int receiptForMessageId)
        {
            return CreateEbXmlReceiptInfo(receiptForMessageId, enumMessageReceiptStatus.Ok, "EbXml Acknowledgment");
        }

        public static ULMessageInfoReceipt CreateNegativeEbXmlReceiptInfo(int receiptForMessageId, ICollection<EbXmlError> errorList)
        {
            string errorListString;
            // A null or empty error list still yields a non-empty description, so the receipt
            // always has readable text.
            if (errorList == null || errorList.Count == 0)
            {
                errorListString = "No EbXmlError elements available in error list.";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (EbXmlError error in errorList)
                {
                    sb.AppendLine(string.Format("Error code ({0})", error.Code));
                    sb.AppendLine(error.Description);
                    sb.AppendLine();
                }
                // TrimEnd removes the blank separator line left after the last error.
                errorListString = sb.ToString().TrimEnd();
            }

            return CreateEbXmlReceiptInfo(receiptForMessageId, enumMessageReceiptStatus.Error, errorListString);
        }

        public static ULMessageInfoReceipt CreateEbXmlReceiptInfo(int receiptForMessageId, enumMessageReceiptStatus status, string receiptLogDescription)
        {
            ULMessageInfoReceipt receipt = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt);
            receipt.ReceiptType = enumMessageReceiptType.Ebxml;
            receipt.ReceiptForMessageId = receiptForMessageId;
            receipt.ReceiptStatus = status;
            receipt.ReceiptDescription = receiptLogDescription;
            return receipt;
        }

        public static ULMessageInfoReceipt CreateFenrerelSMSReceiptInfo(int receiptForMessageId, enumMessageReceiptStatus status, string receiptLogDescription)
        {
            ULMessageInfoReceipt receipt = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt);
            receipt.ReceiptType = enumMessageReceiptType.SMSFenrerel;
            receipt.ReceiptForMessageId = receiptForMessageId;
            receipt.ReceiptStatus = status;
            receipt.ReceiptDescription = receiptLogDescription;
            return receipt;
        }
    }
}
