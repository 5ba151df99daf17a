/*
 * Routing node keyed by one postbox. Its label is the postbox name, with " --> FAILED" appended
 * when the node has no endpoints.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Implements Sender postbox node.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNodePostbox : ULroutingNode
	{
		protected ULpostbox _postbox = null;

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.Postbox;
			}
		}

		public ULroutingNodePostbox()
		{
			// Uses an empty ULpostbox so the label can read a name.
			_postbox = new ULpostbox();
		}

		public ULroutingNodePostbox(ULpostbox box)
		{
			// Goes through the setter, which just assigns, so a null box is stored as is and
			// DisplayContent then throws.
			this.Postbox = box;
		}

		[DataMember]
		public ULpostbox Postbox
		{
			get
			{
				return _postbox;
			}
			set
			{
				_postbox = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				if (HasItems())
					return _postbox.Name;
				else
					return this.Postbox.Name + " --> FAILED";

			}
		}
	}
}
