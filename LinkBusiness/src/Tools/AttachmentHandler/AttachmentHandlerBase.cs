/*
 * Chooses which attachment handler recognizes an incoming message and creates handlers from their
 * settings. GetMessageAttachmentStatus asks a fresh handler for each setting in list order and
 * stops at the first one that recognizes the message. GetHandler maps a setting's type to a
 * concrete handler, with EPJ the only type supported.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Tools.AttachmentHandler
{
    public abstract class AttachmentHandlerBase
    {
        protected ILog log { get; private set; }

		protected AttachmentHandlerBase( ILog log )
        {
            this.log = log;
        }

		public static MessageAttachmentInfo GetMessageAttachmentStatus( IList<AttachmentSetting> settings, System.IO.Stream messageStream, IMessageLeaf messageLeaf, ILog log, out string messageType )
		{
			messageType = null;
			// Loop over all handlers and check / set status accordingly.
			foreach (AttachmentSetting setting in settings)
			{
				IAttachmentHandler handler = GetHandler( setting, log );
				// The same stream goes to every handler, and messageType is overwritten each time,
				// so after a miss it holds whatever the last handler set.
				MessageAttachmentInfo info = handler.GetMessageAttachmentStatus( messageStream, messageLeaf, out messageType );
				// Do not know what to do with the message? try with the next handler.
				if (info.Status != enumMessageAttachmentStatus.NotRecognized)
				{
					info.Setting = setting;
					return info;
				}
			}

			// An empty settings list or no match gives NotRecognized with no setting attached.
			return new MessageAttachmentInfo
			{
				Status = enumMessageAttachmentStatus.NotRecognized
			};
		}

		public static IAttachmentHandler GetHandler( AttachmentSetting setting, ILog log )
		{
			switch( setting.Type )
			{
				case enumAttachmentHandlerType.Unknown:
					throw new System.Exception( "Unable to create attachment handler. Setting type was (Unknown)." );
				case enumAttachmentHandlerType.EPJ:
					return new AttachmentHandlerEPJ( setting.EPJ, log );
				default:
					throw new System.ArgumentOutOfRangeException( string.Format( "Unknown attachment handler enum type ({0})." , setting.Type ) );
			}
		}
    }
}
