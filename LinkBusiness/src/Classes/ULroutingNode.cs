/*
 * Abstract base for routing tree nodes. Each node holds its own endpoints and may hold a child
 * routing, and it raises change notifications when either is replaced. The seven node subclasses
 * are listed as known types so a base-typed member deserializes as the right subtype. Reads and
 * edits of endpoints go through CompleteEndpointList, an EndpointListWrapper built lazily over
 * this node. TreeViewAccessCollection copies that wrapper into a fresh collection, and HasItems
 * counts it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	[KnownType(typeof(ULroutingNodeCPAId))]
	[KnownType(typeof(ULroutingNodeDefault))]
	[KnownType(typeof(ULroutingNodePostbox))]
	[KnownType(typeof(ULroutingNodeSenderAddress))]
	[KnownType(typeof(ULroutingNodeMessageType))]
	[KnownType(typeof(ULroutingNodePartner))]
	[KnownType(typeof(ULroutingNodeApprecOriginalMessageType))]
	public abstract class ULroutingNode : NotifyPropertyChangedBase, ITreeViewAccess
	{
		protected ULrouting _childRouting;
		protected ObservableCollection<ULroutingEndpoint> _endpoints;
		/// <summary>
		/// Not a DataMember and marked NonSerialized, so after deserialization it is null and gets
		/// rebuilt on first access.
		/// </summary>
		[NonSerialized]
		private EndpointListWrapper _endpointListWrapper;
		
		/// <summary>
		/// Returns the routing type
		/// </summary>
		public abstract enumRoutingType RoutingType { get; }


		/// <summary>
		/// Display content for list view
		/// </summary>
		public abstract string DisplayContent { get; }

		protected ULroutingNode()
		{
			// Every node starts with an empty endpoint list rather than null.
			_endpoints = new ObservableCollection<ULroutingEndpoint>();
		}

		/// <summary>
		/// Child rounting.
		/// </summary>
		[DataMember]
		public ULrouting ChildRouting
		{
			get
			{
				return _childRouting;
			}
			set
			{
				// Setting the current value again raises no ChildRouting notification.
				if (_childRouting != value)
				{
					_childRouting = value;
					NotifyPropertyChanged("ChildRouting");
				}
			}
		}

		/// <summary>
		/// Collection of Partners
		/// </summary>
		[DataMember]
		public ObservableCollection<ULroutingEndpoint> Endpoints
		{
			get
			{
				return _endpoints;
			}
			set
			{
				// Swapping in another collection notifies "Endpoints". Adding to the existing
				// collection does not go through here.
				if (_endpoints != value)
				{
					_endpoints = value;
					NotifyPropertyChanged("Endpoints");
				}
			}
		}


		/// <summary>
        /// Endpoint list aggregator. Use this list.
        /// </summary>
		[DoNotCopy()]
        public EndpointListWrapper CompleteEndpointList
        {
            get
            {
                // Built on first read and then reused, so all callers share one wrapper per node.
                if (this._endpointListWrapper == null)
                    this._endpointListWrapper = new EndpointListWrapper(this);

                return this._endpointListWrapper;
            }
        }

		/// <summary>
		/// Adapter collection of Partners which have routes defined in this node.
		/// </summary>
		public virtual ObservableCollection<ITreeViewAccess> TreeViewAccessCollection
		{
			get
			{
                // A new collection is built on each read, so items added to the returned
                // collection do not reach the node. Null entries from the wrapper are skipped.
                ObservableCollection<ITreeViewAccess> _adaptedList = new ObservableCollection<ITreeViewAccess>();

                foreach (ITreeViewAccess tvae in this.CompleteEndpointList)
                    if (tvae != null)
                        _adaptedList.Add(tvae);

				return _adaptedList;
			}
			set
			{
				// The wrapper is cleared first and each value is added only if not already
				// present, so duplicates in value end up once. A null value throws after the list
				// has already been cleared.
				this.CompleteEndpointList.Clear();

				foreach (ITreeViewAccess tvae in value)
				{
					if (!this.CompleteEndpointList.Contains(tvae))
						this.CompleteEndpointList.Add(tvae);
				}
			}
		}

        /// <summary>
        /// Checks if theres anything stored in this node collection.
        /// </summary>
        public virtual bool HasItems()
        {
            // Several subclasses append " --> FAILED" to their label when this returns false.
            return this.CompleteEndpointList.Count > 0;
        }


	}
}
