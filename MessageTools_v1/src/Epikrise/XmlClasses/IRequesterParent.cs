/*
 * Internal contract that gives an element one readable, replaceable Requester child.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	internal interface IRequesterParent
	{
		Requester Requester {get;set;}
	}
}
