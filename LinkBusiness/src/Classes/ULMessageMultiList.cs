/*
 * Message header that also carries a list of multi headers.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Name="ULMessageMultiList", Namespace=LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageMultiList : ULMessageHeader
	{
        /// <summary>
        /// Unlike the lazily created collections elsewhere, Messages stays null until it is
        /// assigned.
        /// </summary>
        [DataMember]
        public ObservableCollection<ULMessageMultiHeader> Messages
        {
            get; set;
        }
    }
}
