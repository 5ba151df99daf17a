/*
 * Stores EventLocation objects in an inherited ArrayList and adds typed wrappers. Both Add
 * overloads return the stored object, the indexer casts what it reads, and Insert and Remove pass
 * straight through to the base list.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [EditorBrowsable(EditorBrowsableState.Advanced) ,
    Serializable]
    public class EventLocationCollection : ArrayList 
	{

		#region public EventLocation Add(EventLocation obj)
		public EventLocation Add(EventLocation obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public EventLocation Add()
		public EventLocation Add()
		{
			return Add(new EventLocation());
		}
		#endregion
		#region public void Insert(int index, EventLocation obj)
		/// <summary>
		/// Index may range from 0 to Count, where Count appends. Any other value makes ArrayList
		/// throw ArgumentOutOfRangeException.
		/// </summary>
		public new void Insert(int index, EventLocation obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(EventLocation obj)
		public void Remove(EventLocation obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new EventLocation this[int index]
		{
			get
			{
				return (EventLocation) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
