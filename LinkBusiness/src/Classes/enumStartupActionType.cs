using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// Unknown is first, making it the default when no action is given.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public enum enumStartupActionType
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Start,
        [EnumMember]
        Stop,
        [EnumMember]
        ReloadConfiguration,
        // The name the server's AppdomainService logs its start under; no EnumMember, so the
        // contract sends Start.
        STARTUP_REQUEST = Start,

    }
}
