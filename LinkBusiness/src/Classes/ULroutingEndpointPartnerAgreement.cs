/*
 * Routing endpoint that holds a partner and one of its agreements, and builds its label from the
 * agreement alone. When the agreement is an ebXML one, the label also carries its CpaId. Like the
 * integration endpoint, it has no child collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingEndpointPartnerAgreement : ULroutingEndpoint
	{
		protected ULpartner _partner;
		protected ULPartnerAgreement _partnerAgreement;

		public override enumEndpointType EndpointType
		{
			get
			{
				return enumEndpointType.Partner;
			}
		}

        /// <summary>
        /// Leaves both fields null, so DisplayContent throws until PartnerAgreement is set.
        /// </summary>
        public ULroutingEndpointPartnerAgreement() { }

		public ULroutingEndpointPartnerAgreement(ULpartner partner, ULPartnerAgreement partnerAgreement)
		{
			_partner = partner;
			_partnerAgreement = partnerAgreement;
		}

		[DataMember]
		public ULpartner Partner
		{
			get
			{
				return _partner;
			}
			set
			{
				_partner = value;
			}
		}

		[DataMember]
		public ULPartnerAgreement PartnerAgreement
		{
			get
			{
				return _partnerAgreement;
			}
			set
			{
				_partnerAgreement = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				// For partner name P, org O and agreement type T the label is "Connected: P - O -
				// T". Only _partnerAgreement is read; the Partner field plays no part in the
				// label.
				string display = string.Format("Connected: {0} - {1} - {2}", _partnerAgreement.PartnerName, _partnerAgreement.OrgName, _partnerAgreement.AgreementType);

				if (PartnerAgreement is ULPartnerAgreementEbxml)
				{
					// An ebXML agreement with CpaId C turns the label into "Connected: P - O - T
					// (label: C)", where the label text comes from the Routing_CpaId resource.
					display = string.Format("{0} ({1}: {2})", display, Resources.Routing_CpaId, ((ULPartnerAgreementEbxml)_partnerAgreement).CpaId);
				}
				return display;

			}
		}

		/// <summary>
		/// The getter always returns null and the setter ignores its value, so this endpoint is a
		/// tree leaf.
		/// </summary>
		[DoNotCopy()]
		public override ObservableCollection<ITreeViewAccess> TreeViewAccessCollection
		{
			get
			{
				return null;
			}
			set
			{
			}
		}
	}
}
