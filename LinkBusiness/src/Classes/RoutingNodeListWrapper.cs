/*
 * Presents a routing's RoutingNodes plus its DefaultNode as one IList, whose last index,
 * RoutingNodes.Count, always holds the default node. Index-based members compare against that
 * count to decide whether to act on the default node or forward to RoutingNodes. Changes to
 * RoutingNodes are re-raised as CollectionChanged, and replacing the default node raises Reset.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// The nodes of a routing as one list for the tree view: the routing nodes, then the default
	/// node. The default node always exists, so it cannot be removed; a default node that is added
	/// replaces it.
	/// </summary>
	[NotCloneable]
	public class RoutingNodeListWrapper : IList, INotifyCollectionChanged
	{
		private readonly ULrouting _routing;

		public RoutingNodeListWrapper(ULrouting routing)
		{
			_routing = routing;
			_routing.RoutingNodes.CollectionChanged += RoutingNodes_CollectionChanged;
		}

		private void RoutingNodes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The routing-node event is passed on with its own sender and arguments; its indexes
			// stay valid here because the routing nodes come first.
			if (CollectionChanged != null)
				CollectionChanged(sender, e);
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		#region IList Members

		public int Add(object value)
		{
			var defaultNode = value as ULroutingNodeDefault;
			if (defaultNode != null)
			{
				_routing.DefaultNode = defaultNode;
				if (CollectionChanged != null)
					CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
				// The default node's index is the routing-node count; for example, with 3 routing
				// nodes it sits at index 3.
				return _routing.RoutingNodes.Count;
			}
			_routing.RoutingNodes.Add((ULroutingNode) value);
			return _routing.RoutingNodes.Count - 1;
		}

		public bool Contains(object value)
		{
			return IndexOf(value) >= 0;
		}

		/// <summary>
		/// Removes the routing nodes; the default node stays.
		/// </summary>
		public void Clear()
		{
			_routing.RoutingNodes.Clear();
		}

		public int IndexOf(object value)
		{
			if (value == null)
				return -1;
			if (value.Equals(_routing.DefaultNode))
				return _routing.RoutingNodes.Count;
			var node = value as ULroutingNode;
			return node == null ? -1 : _routing.RoutingNodes.IndexOf(node);
		}

		public void Insert(int index, object value)
		{
			if (index == _routing.RoutingNodes.Count && value is ULroutingNodeDefault)
				Add(value);
			else
				_routing.RoutingNodes.Insert(index, (ULroutingNode) value);
		}

		public void Remove(object value)
		{
			var node = value as ULroutingNode;
			if (node != null)
				_routing.RoutingNodes.Remove(node);
		}

		public void RemoveAt(int index)
		{
			// An index at or beyond the count, the default node's slot included, is ignored
			// instead of throwing.
			if (index < _routing.RoutingNodes.Count)
				_routing.RoutingNodes.RemoveAt(index);
		}

		public object this[int index]
		{
			get
			{
				// Index Count reads the default node; any higher index falls through to
				// RoutingNodes, which rejects it.
				if (index == _routing.RoutingNodes.Count)
					return _routing.DefaultNode;
				return _routing.RoutingNodes[index];
			}
			set
			{
				if (index == _routing.RoutingNodes.Count)
					Add(value);
				else
					_routing.RoutingNodes[index] = (ULroutingNode) value;
			}
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		#endregion //IList Members

		#region ICollection Members

		public void CopyTo(Array array, int index)
		{
			// Copies through the enumerator, so the default node lands last, at the start index
			// plus the routing-node count.
			foreach (var item in this)
				array.SetValue(item, index++);
		}

		/// <summary>
		/// The routing nodes plus the default node.
		/// </summary>
		public int Count
		{
			get { return _routing.RoutingNodes.Count + 1; }
		}

		private readonly object _syncObject = new object();
		public object SyncRoot
		{
			get { return _syncObject; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		#endregion //ICollection Members

		public IEnumerator GetEnumerator()
		{
			foreach (var node in _routing.RoutingNodes)
				yield return node;
			yield return _routing.DefaultNode;
		}
	}
}
