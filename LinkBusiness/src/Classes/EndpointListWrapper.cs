/*
 * Presents a routing node's endpoints plus its optional child routing as one non-generic list,
 * with the child routing as an extra last element at index Endpoints.Count. Reads and writes at
 * that index go to ChildRouting, and all other indices go to the node's endpoint collection.
 * Change events from the endpoint collection are forwarded unchanged, while changes to the child
 * routing raise their own Add, Replace or Remove events from this wrapper. Enumeration, CopyTo and
 * Count all treat the routing as the element after the last endpoint.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[NotCloneable]
	public class EndpointListWrapper : IList, INotifyCollectionChanged
	{
		private readonly ULroutingNode _node;

		/// <summary>
		/// Leaves _node null, so the list members can only be used on instances built with a node.
		/// </summary>
		public EndpointListWrapper()
		{
		}

		public EndpointListWrapper(ULroutingNode node)
		{
			_node = node;
			// The node's endpoint collection holds a reference to this wrapper through this
			// handler for as long as the subscription exists.
			_node.Endpoints.CollectionChanged += Endpoints_CollectionChanged;
		}

		private void Endpoints_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (sender == null) 
				throw new ArgumentNullException("sender");
			// Re-raises with the endpoint collection as sender, not this wrapper.
			if (CollectionChanged != null)
				CollectionChanged(sender, e);
		}

		#region IList Members
		public int Add(object value)
		{
			// A ULrouting replaces the child routing instead of being appended; any other value is
			// cast to ULroutingEndpoint. Example with 3 endpoints: adding a routing returns 3, its
			// slot; adding an endpoint returns 3, the new count 4 minus 1, and the routing moves
			// to index 4.
			var routing = value as ULrouting;
			if (routing != null)
			{
				// Read before ChildRouting is assigned, since it decides Add or Replace from the
				// old value.
				var action = GetChangedAction();
				var oldRouting = _node.ChildRouting;
				_node.ChildRouting = routing;
				if (CollectionChanged != null)
					CollectionChanged(this, CreateRoutingChangedArgs(action, oldRouting));
				return _node.Endpoints.Count;
			}
			_node.Endpoints.Add((ULroutingEndpoint) value);

			return _node.Endpoints.Count - 1;
		}

		public bool Contains(object value)
		{
			// A routing counts as contained only if it equals the current child routing.
			if (value is ULrouting)
				return value.Equals(_node.ChildRouting);
			return _node.Endpoints.Contains((ULroutingEndpoint) value);
		}

		public void Clear()
		{
			_node.Endpoints.Clear();
			_node.ChildRouting = null;
		}

		public int IndexOf(object value)
		{
			// Null matches nothing and returns -1 before any cast.
			if (value == null)
				return -1;

			var routing = value as ULrouting;
			if (routing != null && value.Equals(_node.ChildRouting))
				return _node.Endpoints.Count;
			return _node.Endpoints.IndexOf((ULroutingEndpoint) value);
		}

		public void Insert(int index, object value)
		{
			// Index Endpoints.Count always targets the routing slot, so the value must be a
			// ULrouting there.
			if (index == _node.Endpoints.Count)
			{
				var routing = (ULrouting) value;
				var action = GetChangedAction();
				var oldRouting = _node.ChildRouting;
				_node.ChildRouting = routing;
				if (CollectionChanged != null)
					CollectionChanged(this, CreateRoutingChangedArgs(action, oldRouting));
				return;
			}
			_node.Endpoints.Insert(index, (ULroutingEndpoint) value);
		}

		public void Remove(object value)
		{
			// Only the current child routing is removed this way; the event reports it at index
			// Endpoints.Count with a null item.
			if (value != null && value is ULrouting && value.Equals(_node.ChildRouting))
			{
				_node.ChildRouting = null;
				if (CollectionChanged != null)
					CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, null, _node.Endpoints.Count));
				return;
			}
			_node.Endpoints.Remove((ULroutingEndpoint) value);
		}

		public void RemoveAt(int index)
		{
			// The routing slot is only used when a child routing is set; otherwise the index goes
			// to the endpoint collection.
			if (index == _node.Endpoints.Count && _node.ChildRouting != null)
			{
				_node.ChildRouting = null;
				if (CollectionChanged != null)
					CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, null, _node.Endpoints.Count));
				return;
			}
			_node.Endpoints.RemoveAt(index);
		}

		public object this[int index]
		{
			get
			{
				// Index Endpoints.Count returns the child routing only when one is set; otherwise
				// it reaches the endpoint collection.
				if (index == _node.Endpoints.Count && _node.ChildRouting != null)
					return _node.ChildRouting;
				return _node.Endpoints[index];
			}
			set
			{
				// Assigning at index Endpoints.Count sets or replaces the child routing, whether
				// or not one was set before.
				if (index == _node.Endpoints.Count)
				{
					var routing = (ULrouting) value;
					var action = GetChangedAction();
					var oldRouting = _node.ChildRouting;
					_node.ChildRouting = routing;
					if (CollectionChanged != null)
						CollectionChanged(this, CreateRoutingChangedArgs(action, oldRouting));
					return;
				}
				_node.Endpoints[index] = (ULroutingEndpoint) value;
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
			// Uses this wrapper's enumerator, so the child routing is copied after all endpoints.
			foreach (var item in this)
				array.SetValue(item, index++);
		}

		public int Count
		{
			get
			{
				// Example: 2 endpoints plus a child routing give a count of 3; without the
				// routing, 2.
				var count = _node.Endpoints.Count;
				return count + (_node.ChildRouting == null ? 0 : 1);
			}
		}

		/// <summary>
		/// A private object used only as the SyncRoot value; nothing in this class locks on it.
		/// </summary>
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

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			return new Enumerator(_node);
		}

		#endregion //IEnumerable Members

		/// <summary>
		/// Walks the endpoints first and then yields the child routing once, if set.
		/// </summary>
		public class Enumerator : IEnumerator
		{
			private readonly ULroutingNode _node;
			private readonly IEnumerator _endpointEnumerator;
			private bool _pastChildRouting;
			private bool _currentIsChildRouting;

			internal Enumerator(ULroutingNode node)
			{
				_node = node;
				_endpointEnumerator = node.Endpoints.GetEnumerator();
				_pastChildRouting = false;
				_currentIsChildRouting = false;
			}

			#region IEnumerator Members

			/// <summary>
			/// Trace with endpoints [A] and routing R: first call yields A; second finds endpoints
			/// exhausted, sets _pastChildRouting and yields R; third returns false because the
			/// routing was already passed. With no routing the second call returns false.
			/// </summary>
			public bool MoveNext()
			{
				_currentIsChildRouting = false;
				var result = _endpointEnumerator.MoveNext();
				if (!result && !_pastChildRouting)
				{
					_pastChildRouting = true;
					if (_node.ChildRouting == null)
						return false;
					_currentIsChildRouting = true;
					return true;
				}
				return result;
			}

			/// <summary>
			/// Clears both flags so the next pass yields the child routing again.
			/// </summary>
			public void Reset()
			{
				_endpointEnumerator.Reset();
				_pastChildRouting = false;
				_currentIsChildRouting = false;
			}

			public object Current
			{
				get
				{
					// The child routing is read from the node at access time, not captured when
					// MoveNext ran.
					if (_currentIsChildRouting)
						return _node.ChildRouting;
					return _endpointEnumerator.Current;
				}
			}
			#endregion
		}

		#region INotifyCollectionChanged Members

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		#endregion

		/// <summary>
		/// Add when no child routing exists yet, Replace otherwise; callers use it before assigning
		/// the new routing.
		/// </summary>
		private NotifyCollectionChangedAction GetChangedAction()
		{
			return _node.ChildRouting == null ? NotifyCollectionChangedAction.Add : NotifyCollectionChangedAction.Replace;
		}

		/// <summary>
		/// Reads _node.ChildRouting as the new item, so it is called after the assignment; Replace
		/// events carry the old routing and the routing slot index.
		/// </summary>
		private NotifyCollectionChangedEventArgs CreateRoutingChangedArgs(NotifyCollectionChangedAction action, object oldRouting)
		{
			if (action == NotifyCollectionChangedAction.Replace)
				return new NotifyCollectionChangedEventArgs(action, _node.ChildRouting, oldRouting, _node.Endpoints.Count);
			return new NotifyCollectionChangedEventArgs(action, _node.ChildRouting);
		}
	}
}
