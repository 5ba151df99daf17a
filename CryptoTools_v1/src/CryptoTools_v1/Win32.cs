/*
 * Declares P/Invoke signatures for three crypt32.dll functions: one encodes an X.500 name, one
 * creates a self-signed certificate from that name, and one frees the certificate context. Each
 * sets SetLastError, so Marshal.GetLastWin32Error can report the cause of a failure if it is read
 * right after the call.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto.Operators;

using Org.BouncyCastle.X509;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Asn1.Smime;
using Org.BouncyCastle.Math;
using System.Security.Principal;
using CertificateConstants = Org.BouncyCastle.Asn1.Pkcs.PkcsObjectIdentifiers;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Runtime.InteropServices;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
    public class Win32
    {
        /// <summary>
        /// Returns a certificate context pointer, or IntPtr.Zero on failure; a non-zero result has
        /// to be released with CertFreeCertificateContext.
        /// </summary>
        [DllImport("crypt32.dll",
            EntryPoint = "CertCreateSelfSignCertificate",
            SetLastError = true)]
        public static extern IntPtr CertCreateSelfSignCertificate(
      IntPtr hProv,
      ref CERT_NAME_BLOB pSubjectIssuerBlob,
      uint dwFlags,
      ref CRYPT_KEY_PROV_INFO pKeyProvInfo,
      IntPtr pSignatureAlgorithm,
      IntPtr pStartTime,
      IntPtr pEndTime,
      IntPtr other);

        /// <summary>
        /// pcbEncoded works in both directions: a call with a null pbEncoded returns the needed
        /// size, and a second call with a buffer of that size fills in the encoded name for
        /// CERT_NAME_BLOB.
        /// </summary>
        [DllImport("crypt32.dll",
            EntryPoint = "CertStrToName",
            SetLastError = true)]
        public static extern bool CertStrToName(
      uint dwCertEncodingType,
      string pszX500,
      uint dwStrType,
      IntPtr pvReserved,
      [In,Out] byte[] pbEncoded,
      ref uint pcbEncoded,
      IntPtr other);

        /// <summary>
        /// Once this call returns, the context pointer passed in must not be used again.
        /// </summary>
        [DllImport("crypt32.dll",
            EntryPoint = "CertFreeCertificateContext",
            SetLastError = true)]
        public static extern bool CertFreeCertificateContext(
      IntPtr hCertStore
      );
    }
}
