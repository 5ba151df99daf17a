/*
 * Abstract base for the targets a routing node points at, either a partner agreement or an
 * integration. Both subtypes are listed as known types so the data contract serializer can
 * round-trip them through a base-typed reference.
 */
using System;
using System.Collections.ObjectModel;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	[KnownType(typeof(ULroutingEndpointPartnerAgreement))]
	[KnownType(typeof(ULroutingEndpointIntegration))]
	public abstract class ULroutingEndpoint : NotifyPropertyChangedBase, ITreeViewAccess
	{
		public abstract enumEndpointType EndpointType { get; }
		public abstract string DisplayContent { get; }

		/// <summary>
		/// Returns false, so by default an endpoint shows no children in a tree view.
		/// </summary>
		public virtual bool HasItems()
		{
			return false;
		}

		public abstract ObservableCollection<ITreeViewAccess> TreeViewAccessCollection { get; set; }
	}
}
