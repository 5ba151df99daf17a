/*
 * Keeps AssRequest items in an inherited ArrayList and adds typed members that return the added
 * item and cast on read. The indexer hides the base one only for calls made through this type.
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
    public class AssRequestCollection : ArrayList 
	{

		#region public AssRequest Add(AssRequest obj)
		public AssRequest Add(AssRequest obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public AssRequest Add()
		public AssRequest Add()
		{
			return Add(new AssRequest());
		}
		#endregion
		#region public void Insert(int index, AssRequest obj)
		public new void Insert(int index, AssRequest obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(AssRequest obj)
		public void Remove(AssRequest obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new AssRequest this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if a non-AssRequest object was stored
				// through the base ArrayList API. An index outside 0 to Count-1 throws
				// ArgumentOutOfRangeException.
				return (AssRequest) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
