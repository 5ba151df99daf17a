/*
 * Lists the kinds of cryptographic failure, with Unknown as the zero default value.
 */
using System.Security.Permissions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions
{
	public enum CryptoExceptionType
	{
		Unknown,
		CertAndPrivateKeyNoMatch,
		InvalidData,
		EncryptedPrivateKey,
		UnsupportedCertificateType,
	}
}
