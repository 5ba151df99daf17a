using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    /// <summary>
    /// The detail of every fault the services send: the kind of error (the exception's type name,
    /// e.g. AuthenticationFailedException) and its message.
    /// </summary>
    [DataContract(Name = "FaultDetail", Namespace = "http://services.example/samhandling/")]
    public class FaultDetail
    {
        [DataMember]
        public string ErrorType { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
