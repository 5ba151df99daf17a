using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses
{
    /// <summary>
    /// A logged-in session: its token, the application domain and client address it was made for,
    /// and when it times out.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class Session
    {
        public Session()
        {
        }

        /// <summary>
        /// A new session, created and last used now, timing out timeoutSeconds from now.
        /// </summary>
        public Session(string token, int timeoutSeconds, string applicationDomain, string clientIpAddress)
        {
            Token = token;
            TimeoutSeconds = timeoutSeconds;
            ApplicationDomain = applicationDomain;
            ClientIpAddress = clientIpAddress;
            DateCreated = DateTime.Now;
            LastUsed = DateCreated;
            DateTimeout = DateCreated.AddSeconds(timeoutSeconds);
        }

        [DataMember]
        public int SessionId { get; set; }

        [DataMember]
        public string Token { get; set; }

        [DataMember]
        public string ApplicationDomain { get; set; }

        [DataMember]
        public string ClientIpAddress { get; set; }

        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public DateTime LastUsed { get; set; }

        [DataMember]
        public DateTime? DateTimeout { get; set; }

        [DataMember]
        public int? TimeoutSeconds { get; set; }
    }

    /// <summary>
    /// The directory's settings: one record for the whole directory.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class GlobalSetting
    {
        public GlobalSetting()
        {
            DefaultSessionTimeoutSeconds = 3600;
            DefaultLanguage = "nb-NO";
        }

        [DataMember]
        public int DefaultSessionTimeoutSeconds { get; set; }

        [DataMember]
        public string DefaultLanguage { get; set; }
    }
}
