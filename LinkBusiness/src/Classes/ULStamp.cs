/*
 * Base stamp shared by many data classes: creation and modification times plus a soft-delete flag
 * and its time, all DataMembers.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULStamp", Namespace = LinkConstants.LinkProtocolNamespace)]
	[Serializable]
    public class ULStamp
	{
        [DataMember]
        [DoNotAutoTestMe]
        public DateTime LastModified { get { return _lastModified; } set { _lastModified = value; } }
        /// <summary>
        /// DateTime.Now is local time taken at construction. DataContractSerializer skips field
        /// initializers, so deserialized instances hold the serialized values, or DateTime.MinValue
        /// when a member is absent.
        /// </summary>
        private DateTime _lastModified = DateTime.Now;

        [DataMember]
        [DoNotAutoTestMe]
        public DateTime CreatedTime { get { return _createdTime; } set { _createdTime = value; } }
        private DateTime _createdTime = DateTime.Now;

        [DataMember]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        private bool _isDeleted = false;

        [DataMember]
        [DoNotAutoTestMe]
        public DateTime? IsDeletedTime { get { return _isDeletedTime; } set { _isDeletedTime = value; } }
        private DateTime? _isDeletedTime = null;
	}

}
