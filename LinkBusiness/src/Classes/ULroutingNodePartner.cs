/*
 * Routing node keyed by partner ids. Its label resolves each id to a partner name by searching a
 * static, per-thread partner list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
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
	public class ULroutingNodePartner : ULroutingNode
	{
		private List<int> _partnerIds;
		/// <summary>
		/// With ThreadStatic, each thread sees its own value, which starts null on every thread.
		/// The list must therefore be assigned on the same thread that reads DisplayContent.
		/// </summary>
		[ThreadStatic]
		public static ObservableCollection<ULpartner> PartnerList = null;

		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.Partner;
			}
		}

		public override string DisplayContent
		{
			get
			{
				if (HasItems())
					return DisplayList;
				else
					return DisplayList + " --> FAILED";
			}
		}

		[DataMember]
		public List<int> PartnerIds
		{
			get
			{
				// Created on first read, so a node that was deserialized without ids still yields
				// an empty list.
				if (_partnerIds == null)
				{
					_partnerIds = new List<int>();
				}

				return _partnerIds;
			}
			set
			{
				_partnerIds = value;
			}
		}

		protected string DisplayList
		{
			get
			{


				StringBuilder displayList = new StringBuilder();

				foreach (int id in PartnerIds)
				{
					if (displayList.Length > 0)
						displayList.Append(", ");

					int p_id = id;
					// Unknown ids append nothing. With only id 2 named B, ids 1 then 2 give "B",
					// but ids 2 then 1 give "B, ", because the separator depends only on text
					// already written.
					ULpartner p = PartnerList.Where(a => a.PartnerId == p_id).FirstOrDefault();
					displayList.Append(p == null ? null : p.Name);
				}

				return displayList.ToString();
			}
		}
	}
}
