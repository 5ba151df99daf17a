using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses
{
    /// <summary>
    /// An organisation of the directory, with its free-form data.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class Org
    {
        public Org()
        {
            OrgData = new List<OrgData>();
        }

        [DataMember]
        public int OrgId { get; set; }

        [DataMember]
        public string OrgGuid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<OrgData> OrgData { get; set; }
    }

    /// <summary>
    /// One type/value pair stored on an org.
    /// </summary>
    [DataContract(Namespace = "http://services.example/samhandling/userdirectory/")]
    public class OrgData
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
