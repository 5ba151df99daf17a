/*
 * Fallback routing node with a serialized Fail flag that starts true. Its label is "Default", with
 * " --> FAILED" appended when it has no endpoints.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Represents EDIData routing node.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNodeDefault : ULroutingNode
	{
		/// <summary>
		/// Starts true.
		/// </summary>
		protected bool _fail = true;

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.Default;
			}
		}

		[DataMember]
		public bool Fail
		{
			get
			{
				return _fail;
			}
			set
			{
				_fail = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				// The label depends only on HasItems; the Fail flag does not affect it.
				if (HasItems())
					return "Default";
				else
					return "Default --> FAILED";
			}
		}
	}
}
