/*
 * Declares two sequentially laid-out structures for exchanging data with native code, and an enum
 * naming PEM and DER key and certificate formats whose default value is Unknown.
 */
using System;
using System.Runtime.InteropServices;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
	/// <summary>
	/// Sequential layout keeps fields in declared order when the struct is marshaled.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CERT_NAME_BLOB
	{
		public int cbData;
		public IntPtr pbData;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CRYPT_KEY_PROV_INFO
	{
		/// <summary>
		/// Marshaled as a pointer to a null-terminated UTF-16 string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public String pwszContainerName;
		[MarshalAs(UnmanagedType.LPWStr)]
		public String pwszProvName;
		public uint dwProvType;
		public uint dwFlags;
		public uint cProvParam;
		public IntPtr rgProvParam;
		public uint dwKeySpec;
	}

	public enum KeyType
	{
		Unknown,
		PEMCertificate,
		PEMPublicKey,
		PEMOpenSSLPrivateKey,
		PEMPKCS8PrivateKeyInfo,
		PEMPKCS8EncryptedPrivateKeyInfo,
		DERCertificate,
	}
}
