/*
 * A bindable enveloping type with an ID and a description, where each setter raises a
 * property-change notification. Two instances are equal when their IDs match.
 */
using System;
using System.Runtime.Serialization;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), Serializable]
    public class ULenvelopingType : NotifyPropertyChangedBase
    {
        private int __envelopingTypeId;
        [DataMember]
        public int EnvelopingTypeId
        {
            get
            {
                return __envelopingTypeId;
            }
            set
            {
                // The guard stops a notification when the same value is assigned again.
                if (__envelopingTypeId != value)
                {
                    __envelopingTypeId = value;
                    NotifyPropertyChanged("EnvelopingTypeId");
                }
            }
        }

        private string __envelopingTypeDescription;
        [DataMember]
        public string EnvelopingTypeDescription
        {
            get
            {
                return __envelopingTypeDescription;
            }
            set
            {
                if (__envelopingTypeDescription != value)
                {
                    __envelopingTypeDescription = value;
                    NotifyPropertyChanged("EnvelopingTypeDescription");
                }
            }
        }

        /// <summary>
        /// Equality ignores the description, so two instances with ID 3 and different descriptions
        /// are equal. The hash is the ID itself, which matches Equals. Changing EnvelopingTypeId
        /// while the object sits in a hash set or dictionary key leaves it under the old hash.
        /// </summary>
        public override bool Equals(object obj) => obj is ULenvelopingType type && EnvelopingTypeId == type.EnvelopingTypeId;
        public override int GetHashCode()       => EnvelopingTypeId;
    }
}
