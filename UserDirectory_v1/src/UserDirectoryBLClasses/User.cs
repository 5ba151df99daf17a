using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses
{
    /// <summary>
    /// A user of the directory, with its roles and free-form data. The password hash is kept in the
    /// data layer only.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class User
    {
        public User()
        {
            Roles = new List<Role>();
            UserData = new List<UserData>();
        }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public string UserGuid { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public List<Role> Roles { get; set; }

        [DataMember]
        public List<UserData> UserData { get; set; }
    }

    /// <summary>
    /// One type/value pair stored on a user.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class UserData
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// A role a user holds, in one org or (OrgGuid null) in none.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class Role
    {
        [DataMember]
        public int UserRole { get; set; }

        [DataMember]
        public string OrgGuid { get; set; }
    }
}
