/*
 * Typed ArrayList of Ansvarlig whose members forward to the base list, and whose Add overloads
 * return the added item.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type Ansvarlig
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AnsvarligCollection: System.Collections.ArrayList
	{
		public Ansvarlig Add(Ansvarlig obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a new default Ansvarlig and returns it, so the caller fills in an element that
		/// is already in the list.
		/// </summary>
		public Ansvarlig Add()
		{
			return this.Add(new Ansvarlig());
		}

		public void Insert(int index, Ansvarlig obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(Ansvarlig obj)
		{
			base.Remove(obj);
		}

		public new Ansvarlig this[int index]
		{
			get
			{
				return (Ansvarlig)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
