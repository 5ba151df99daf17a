using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
    /// <summary>
    /// Moves .NET keys over to BouncyCastle.
    /// </summary>
    public static class BCHelper
    {
        /// <summary>
        /// The BouncyCastle key pair of an RSA private key, e.g. a certificate's PrivateKey.
        /// </summary>
        public static AsymmetricCipherKeyPair GetKeyPair(AsymmetricAlgorithm privateKey)
        {
            RSA rsa = privateKey as RSA;
            if (rsa == null)
                throw new ArgumentException("Only RSA private keys are supported.", "privateKey");
            return DotNetUtilities.GetRsaKeyPair(rsa);
        }
    }
}
