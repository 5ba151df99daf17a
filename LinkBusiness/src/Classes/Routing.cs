/*
 * Defines serializable routing configurations, each holding an observable list of routing nodes
 * and a default node. A view of the nodes is exposed to a tree view. The abstract base owns the
 * node storage and the tree-view plumbing. Each subclass fixes its routing type, which routing
 * methods it accepts, a dialog type name for adding nodes, and a display label. Node collections,
 * the default node and the node-list wrapper are created lazily on first read, so these getters do
 * not hand back null, even after deserialization leaves the fields empty.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// DataContractSerializer can only rebuild a member declared as ULrouting into a concrete
	/// subclass listed here, so any new subclass needs its own KnownType entry to round-trip.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/"), KnownType(typeof(ULroutingPostbox)), KnownType(typeof(ULroutingSenderAddress)), KnownType(typeof(ULroutingDirectLink)), KnownType(typeof(ULroutingPayloadImplicit)), KnownType(typeof(ULroutingMessageType)), KnownType(typeof(ULroutingAppRecReturnToSender)), KnownType(typeof(ULroutingCpaId)), KnownType(typeof(ULroutingNull)), KnownType(typeof(ULroutingPartner)), KnownType(typeof(ULroutingAppRecOriginalMessageType)), KnownType(typeof(ULroutingFenreRel))]
	public abstract class ULrouting : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.NotifyPropertyChangedBase, ITreeViewAccess
	{
		public abstract enumRoutingType RoutingType { get; }

		/// <returns>True if the given RoutingMethod is supported by the ULrouting implementation. False otherwise.</returns>
		public abstract bool SupportsRoutingMethod(enumRoutingMethod method);

		/// <summary>
		/// Returns a fully qualified type name as a string rather than a type reference.
		/// </summary>
		public abstract string AddNodeDialog { get; }

		public abstract bool SupportsNodes { get; }

		public abstract string DisplayContent { get; }


		#region Nodes

		/// <summary>
		/// May be null until RoutingNodes is first read; deserialization without a constructor call
		/// and assigning null through the setter both leave it empty.
		/// </summary>
		protected ObservableCollection<ULroutingNode> _nodes;
		[DataMember]
		public ObservableCollection<ULroutingNode> RoutingNodes
		{
			get
			{
				// Lazy creation keeps the getter from returning null, including after a null was
				// assigned.
				if (_nodes == null)
				{
					_nodes = new ObservableCollection<ULroutingNode>();
				}
				return _nodes;
			}
			set
			{
				// Comparison is by reference, so assigning the instance already held raises no
				// change notification.
				if (_nodes != value)
				{
					_nodes = value;
					NotifyPropertyChanged("Nodes");
				}
			}
		}

		protected ULroutingNodeDefault _defaultNode;
		[DataMember]
		public ULroutingNodeDefault DefaultNode
		{
			get
			{
				// Same lazy pattern as RoutingNodes: a missing default node is replaced by a fresh
				// one on read.
				if (_defaultNode == null)
				{
					_defaultNode = new ULroutingNodeDefault();
				}
				return _defaultNode;
			}
			set
			{
				if (_defaultNode != value)
				{
					_defaultNode = value;
					NotifyPropertyChanged("DefaultNode");
				}
			}
		}

        /// <summary>
        /// Excluded from binary serialization and, lacking DataMember, from the data contract too,
        /// so after deserialization the wrapper is rebuilt around the new instance on first access.
        /// </summary>
        [NonSerialized]
        private RoutingNodeListWrapper _nodeListWrapper;
		[Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DoNotCopy]
        public RoutingNodeListWrapper CompleteNodeList
        {
            get
            {
                if (_nodeListWrapper == null)
                {
                    _nodeListWrapper = new RoutingNodeListWrapper(this);
                }
                return _nodeListWrapper;
            }
        }

		/// <summary>
		/// Counts through CompleteNodeList rather than RoutingNodes, so what counts as an item is
		/// decided by RoutingNodeListWrapper.
		/// </summary>
		public virtual bool HasItems()
		{
			return this.CompleteNodeList.Count != 0;
		}
		#endregion
		
		#region ITreeViewAccess

		[Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DoNotCopy]
		public ObservableCollection<ITreeViewAccess> TreeViewAccessCollection
				{
					get
					{
						// A new collection is built on every read, so adding to or removing from
						// the returned collection does not change the nodes, and it will not
						// reflect later changes.
						ObservableCollection<ITreeViewAccess> accessColl = new ObservableCollection<ITreeViewAccess>();
						foreach (ULroutingNode node in CompleteNodeList)
						{
							accessColl.Add(node);
						}
						return accessColl;
					}
					set
					{
			           // Clearing before refilling replaces the whole node list with the contents
			           // of value.
			           CompleteNodeList.Clear();
			           foreach (ITreeViewAccess access in value)
			           {
						 // Duplicates in value, as judged by CompleteNodeList.Contains, are added
						 // once: a value of [A, B, A] leaves [A, B].
						 if (!CompleteNodeList.Contains(access))
						   {
			             	CompleteNodeList.Add(access);
							}
			           }
		          
				    }
				}

		#endregion
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULroutingMessageType : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get { return enumRoutingType.MessageType; }
		}

		/// <summary>
		/// Message type routing can locate integration endpoints and partner endpoints, but not the
		/// sender of a message.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;

				case enumRoutingMethod.FindPartnerEndpoint:
					return true;

				case enumRoutingMethod.FindSenderOfMessage:
					return false;

				default:
					// Only the three listed methods are handled; adding a member to
					// enumRoutingMethod without extending this switch makes every call with it
					// throw ArgumentOutOfRangeException here and in each sibling class.
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}


		public override string AddNodeDialog
		{
			get
			{
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.RoutingAddMessageTypeNodeDialog";
			}
		}

		public override bool SupportsNodes
		{
			get
			{
				return true;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "Message type routing";
			}
		}
	}


	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULroutingPartner : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get { return enumRoutingType.Partner; }
		}

		/// <summary>
		/// Partner routing accepts only FindIntegrationEndpoints.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;

				case enumRoutingMethod.FindPartnerEndpoint:
					return false;

				case enumRoutingMethod.FindSenderOfMessage:
					return false;

				default:
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}


		public override string AddNodeDialog
		{
			get
			{
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.RoutingAddExternalPartnerNodeDialog";
			}
		}

		public override bool SupportsNodes
		{
			get
			{
				return true;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "Partner routing";
			}
		}
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULroutingPostbox : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get { return enumRoutingType.Postbox; }
		}

		public override string DisplayContent
		{
			get
			{
                return "Postbox routing";
			}
		}



		#region ULrouting Members

		/// <summary>
		/// Postbox routing accepts FindIntegrationEndpoints and FindSenderOfMessage, but not
		/// FindPartnerEndpoint.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;

				case enumRoutingMethod.FindPartnerEndpoint:
					return false;

				case enumRoutingMethod.FindSenderOfMessage:
					return true;

				default:
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}


		public override string AddNodeDialog
		{
			get
			{
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.RoutingAddPostboxNodeDialog";
			}
		}

		public override bool SupportsNodes
		{
			get
			{
				return true;
			}
		}


		#endregion
	}

	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULroutingSenderAddress: ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get { return enumRoutingType.SenderAddress; }
		}

		public override string DisplayContent
		{
			get
			{
                return "Sender address";
			}
		}


		#region ULrouting Members

		/// <summary>
		/// Returns false for each of the three known routing methods, and throws for any other
		/// value.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return false;

				case enumRoutingMethod.FindPartnerEndpoint:
					return false;

				case enumRoutingMethod.FindSenderOfMessage:
					return false;

				default:
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}


		public override string AddNodeDialog
		{
			get
			{
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.";
			}
		}

		public override bool SupportsNodes
		{
			get
			{
				return true;
			}
		}


		#endregion
	}


	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.example/samhandling/link/")]
	public class ULroutingCpaId : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get { return enumRoutingType.CPAId; }
		}

		public override string DisplayContent
		{
			get
			{
				return "CPA Id";
			}
		}


		#region ULrouting Members

		/// <summary>
		/// As with sender address routing, none of the three known methods is reported as
		/// supported.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return false;

				case enumRoutingMethod.FindPartnerEndpoint:
					return false;

				case enumRoutingMethod.FindSenderOfMessage:
					return false;

				default:
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}


		public override string AddNodeDialog
		{
			get
			{
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.";
			}
		}

		public override bool SupportsNodes
		{
			get
			{
				return true;
			}
		}


		#endregion
	}

	
}
