/*
 * Full view of one stored message. It adds creation and pause times, the parent message, part
 * collections per message stage, a deletion flag and the duplicated message's id.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	public interface IMessageLeaf : IMessageCommon, IMessageSatellite {
		DateTime CreatedTime { get; }
		DateTime? DateProcessingPausedUntil { get; }
		ULMessage ParentMessage { get; }
		List<ULMessagePartsCollection> MessagePartsCollection { get; }
		ULMessagePartsCollection LatestMessagePartsCollection { get; }
		ULMessagePartsCollection GetMessageParts(enumMessageStage stage);
		bool IsDeleted { get; }
		int? IsDuplicateOfMessageId { get; }
	}
}
