/*
 * Wraps a protocol type value for binding: setting ProtocolType raises a change notification only
 * when the value differs, and ProtocolTypeDescription turns the current value into text through
 * enumProtocolTypeConverter on each read.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public class ProtocolTypeWrapper : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase
	{
		private enumProtocolType __protocolTypeId;
		public enumProtocolType ProtocolType
		{
			get { return __protocolTypeId; }
			set
			{
				if (__protocolTypeId != value)
				{
					__protocolTypeId = value;
					NotifyPropertyChanged("ProtocolTypeId");
				}
			}
		}

		public String ProtocolTypeDescription
		{
			get
			{
				var protocolTypeConverter = new enumProtocolTypeConverter();
				return protocolTypeConverter.Convert(__protocolTypeId, null, null, null) as String;
			}
		}
	}
}
