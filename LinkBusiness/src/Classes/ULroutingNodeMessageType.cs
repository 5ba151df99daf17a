/*
 * Routing node keyed by a list of message type strings. Its label joins the list with ", ", and "
 * --> FAILED" is appended when the node holds no endpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Represents EDIData routing node.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNodeMessageType : ULroutingNode
	{
		/// <summary>
		/// Starts as an empty list rather than null.
		/// </summary>
		protected List<string> _messageTypes = new List<string>();

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.MessageType;
			}
		}

		public override string DisplayContent
		{
			get
			{
				// Types "X" and "Y" with at least one endpoint show "X, Y"; with none they show
				// "X, Y --> FAILED".
				if (HasItems())
					return DisplayList;
				else
					return DisplayList + " --> FAILED";
			}
		}

		/// <summary>
		/// List of EDIData message types.
		/// </summary>
		[DataMember]
		public List<string> MessageTypes
		{
			get
			{
				return _messageTypes;
			}
			set
			{
				_messageTypes = value;
			}
		}

		protected string DisplayList
		{
			get
			{
				StringBuilder displayList = new StringBuilder();

				foreach (string msgType in _messageTypes)
				{
					// The separator is written only once some text exists, so a single type shows
					// without a comma.
					if (displayList.Length > 0)
						displayList.Append(", ");

					displayList.Append(msgType);
				}

				return displayList.ToString();
			}
		}

	}
}
