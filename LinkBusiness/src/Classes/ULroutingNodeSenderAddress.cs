/*
 * Routing node keyed by one sender address string, given to the constructor and serialized. Its
 * label is the address itself, so a null address gives a null label.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Represents Sender address (from ebXML) routing node.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNodeSenderAddress : ULroutingNode
	{
		protected string _senderAddress;

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.SenderAddress;
			}
		}

		/// <summary>
		/// There is no parameterless constructor, so every new node needs an address argument.
		/// </summary>
		public ULroutingNodeSenderAddress(string senderAddress)
		{
			_senderAddress = senderAddress;
		}
		
		
		[DataMember]
		public string SenderAddress
		{
			get
			{
				return _senderAddress;
			}
			set
			{
				_senderAddress = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return SenderAddress;
			}
		}
	}
}
