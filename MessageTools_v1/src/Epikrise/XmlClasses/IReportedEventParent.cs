/*
 * Internal, assembly-only contract that gives an element one readable, replaceable ReportedEvent
 * child.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IReportedEventParent
	{
		ReportedEvent ReportedEvent {get;set;}
	}
}
