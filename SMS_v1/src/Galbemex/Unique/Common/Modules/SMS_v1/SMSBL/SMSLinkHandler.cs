using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSLink;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBL
{
	/// <summary>
	/// SMSLinkHåndtering. Denne klassen benyttes sammen med SMSLinkClientMessenger og har helt spesifikke metoder for kommunikasjon med SMSLink
	/// Basic Authentication mot SMSLink xmlrpc ble kun støttet i meldingens headers med følgende format: Authorization Basic Base64(username:password)
	/// </summary>
	public class SMSLinkHandler : SMSLinkBase
	{
		/// <summary>
		/// Adds nothing of its own. All gateway calls and header handling come from SMSLinkBase
		/// with these settings.
		/// </summary>
		public SMSLinkHandler( SMSLinkSettings settings )
			: base( settings )
		{
		}
	}
}
