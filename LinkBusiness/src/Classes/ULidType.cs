/*
 * A bindable pair of a string type ID and a description, each raising a property-change
 * notification only when its value actually changes.
 */
using System;
using System.Runtime.Serialization;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), Serializable]
	public class ULidType : NotifyPropertyChangedBase
	{
		private string __typeId;
		[DataMember]
		public string TypeId
		{
			get
			{
				return __typeId;
			}
			set
			{
				// String != compares text, so assigning equal text held in a different instance
				// raises no notification.
				if (__typeId != value)
				{
					__typeId = value;
					NotifyPropertyChanged("TypeId");
				}
			}
		}

		private string __description;
		[DataMember]
		public string Description
		{
			get
			{
				return __description;
			}
			set
			{
				if (__description != value)
				{
					__description = value;
					NotifyPropertyChanged("Description");
				}
			}
		}
	}
}
