// Stand-in for Starksoft.Net.Ftp: the security setting that LinkBusiness's FTP adapter settings store.
// Written from its callers in LinkBusiness (ULadapterFtp, ULAdapterSatelliteFtp).
namespace Starksoft.Net.Ftp
{
    /// <summary>
    /// How an FTP connection is secured.
    /// </summary>
    public enum FtpSecurityProtocol
    {
        /// <summary>Plain FTP.</summary>
        None,
        /// <summary>TLS asked for with AUTH TLS on the control connection.</summary>
        Tls1Explicit,
    }
}
