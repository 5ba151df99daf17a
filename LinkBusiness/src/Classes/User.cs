using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// A user of the admin GUI (table [user]), with the integrations whose messages the user may
    /// read.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class User
    {
        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Firstname { get; set; }

        [DataMember]
        public string Lastname { get; set; }

        public string Fullname
        {
            get { return (Firstname + " " + Lastname).Trim(); }
        }

        [DataMember]
        public bool IsAdministrator { get; set; }

        [DataMember]
        public DateTime? LastLogin { get; set; }

        /// <summary>
        /// Minutes of inactivity before the GUI logs the user off.
        /// </summary>
        [DataMember]
        public int AutoLogOffTime { get; set; }

        private List<int> __integrationIds = new List<int>();
        [DataMember]
        public List<int> IntegrationIds
        {
            get { return __integrationIds; }
            set { __integrationIds = value; }
        }

        public User Clone()
        {
            User clone = (User)MemberwiseClone();
            clone.IntegrationIds = new List<int>(IntegrationIds);
            return clone;
        }
    }

    /// <summary>
    /// The user that an external client or an integration logs in as (adapter_external_client or
    /// integration.auto_username): it may reach only the messages of its adapter.
    /// </summary>
    public class DataUser
    {
        public string Username { get; set; }

        public int AdapterId { get; set; }
    }

    /// <summary>
    /// The user logged in to this process, as the GUI and the message reads check it.
    /// </summary>
    public static class UserLogin
    {
        public static User User { get; set; }

        public static bool IsAdministrator()
        {
            return User != null && User.IsAdministrator;
        }
    }
}
