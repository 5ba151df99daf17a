/*
 * Routing node keyed by a list of original message type strings. Its label is that list joined
 * with commas, with " --> FAILED" added when the node has no endpoints.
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
	public class ULroutingNodeApprecOriginalMessageType : ULroutingNode
	{
		/// <summary>
		/// Starts as an empty list, so a new node shows an empty type list.
		/// </summary>
		protected List<string> _originalMessageTypes = new List<string>();

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.AppRecOriginalMessageType;
			}
		}

		/// <summary>
		/// List of EDIData message types.
		/// </summary>
		[DataMember]
		public List<string> OriginalMessageTypes
		{
			get
			{
				return _originalMessageTypes;
			}
			set
			{
				_originalMessageTypes = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				// With types "A" and "B" and no endpoints the label is "A, B --> FAILED". An empty
				// list with no endpoints gives " --> FAILED".
				if (HasItems())
					return DisplayList;
				else
					return DisplayList + " --> FAILED";
			}
		}

		protected string DisplayList
		{
			get
			{
				StringBuilder displayList = new StringBuilder();

				foreach (string msgType in _originalMessageTypes)
				{
					// The separator goes before every item except the first, so no trailing comma
					// is left.
					if (displayList.Length > 0)
						displayList.Append(", ");

					displayList.Append(msgType);
				}

				return displayList.ToString();
			}
		}


	}
}
