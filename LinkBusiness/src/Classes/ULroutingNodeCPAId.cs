/*
 * Routing node keyed by one CpaId string, set through the constructor or the property. It has no
 * parameterless constructor, and reading DisplayContent throws NotImplementedException.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Represents CPAId (from ebXML) routing node.
	/// </summary>
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNodeCPAId : ULroutingNode
	{
		protected string _cpaId;

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.CPAId;
			}
		}

		public ULroutingNodeCPAId(string cpaId)
		{
			// Stores the string as given, with no check for null or empty.
			_cpaId = cpaId;
		}

		[DataMember]
		public string CPAId
		{
			get
			{
				return _cpaId;
			}
			set
			{
				_cpaId = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				throw new NotImplementedException();
			}
		}
	}
}
