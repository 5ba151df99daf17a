/*
 * Routing endpoint that wraps one ULintegration and labels itself "Connected: " plus that
 * integration's name. It is a tree leaf with no child collection.
 */
using System;
using System.Collections.ObjectModel;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingEndpointIntegration : ULroutingEndpoint
	{
		protected ULintegration _integration;

		public override enumEndpointType EndpointType
		{
			get
			{
				return enumEndpointType.Integration;
			}
		}

		/// <summary>
		/// Fills in an empty ULintegration so DisplayContent has an object to read.
		/// </summary>
		public ULroutingEndpointIntegration()
		{
			_integration = new ULintegration();
		}

		public ULroutingEndpointIntegration(ULintegration integration)
		{
			// Stores the reference as given. A null here makes DisplayContent throw
			// NullReferenceException when read.
			_integration = integration;
		}

		[DataMember]
		public ULintegration Integration
		{
			get 
			{
				return _integration;
			}
			set
			{
				_integration = value;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "Connected: " + _integration.Name;
			}
		}

		/// <summary>
		/// The getter always returns null and the setter ignores its value, so the endpoint shows
		/// as a leaf.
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
