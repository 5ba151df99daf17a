/*
 * Returns a certificate as a string, looked up by integer id, for encryption or for checking
 * signatures.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Security.Cryptography
{
    public interface ICertificateService
    {
        string GetCertificateForEncryption(int id);      
        string GetCertificateForValidatingSignature(int id);        
    }
}
