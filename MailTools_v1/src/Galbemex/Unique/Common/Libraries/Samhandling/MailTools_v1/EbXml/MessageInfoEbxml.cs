/*
 * Per-message settings produced by process validation; DeenvelopeInternal reads the
 * duplicate-elimination flag and GetDirectiveForAckService reads the signed-acknowledgment flag.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public class MessageInfoEbxml
    {
        public bool IsSigned { get; set; }
        public bool IsEncrypted { get; set; }
        public bool IsDuplicateElimination { get; set; }
        public bool IsRequestAcknowledgement { get; set; }
        public bool IsRequestSignedAcknowledgement { get; set; }
        public int MaxNumberRetries { get; set; }
        public int RetryWaitTimeSeconds { get; set; }
    }
}
