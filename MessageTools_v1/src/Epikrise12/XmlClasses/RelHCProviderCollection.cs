/*
 * Backs the repeated RelHCProvider elements of InfItem. It is an ArrayList whose typed Add,
 * Insert, Remove and indexer members wrap the base list, and each Add returns the stored object.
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
    public class RelHCProviderCollection : ArrayList 
	{

		#region public RelHCProvider Add(RelHCProvider obj)
		public RelHCProvider Add(RelHCProvider obj)
		{
			base.Add(obj);
			return obj;
		}
		#endregion
		#region public RelHCProvider Add()
		public RelHCProvider Add()
		{
			return Add(new RelHCProvider());
		}
		#endregion
		#region public void Insert(int index, RelHCProvider obj)
		public new void Insert(int index, RelHCProvider obj)
		{
			base.Insert(index, obj);
		}
		#endregion
		#region public void Remove(RelHCProvider obj)
		public void Remove(RelHCProvider obj)
		{
			base.Remove(obj);
		}
		#endregion
		#region this
		public new RelHCProvider this[int index]
		{
			get
			{
				// Reading casts the stored object, so a non-RelHCProvider added through the base
				// ArrayList API surfaces here as an InvalidCastException.
				return (RelHCProvider) base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion

	}
}
