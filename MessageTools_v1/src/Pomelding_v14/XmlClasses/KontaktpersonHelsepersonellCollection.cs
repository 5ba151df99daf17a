/*
 * Typed ArrayList of KontaktpersonHelsepersonell that forwards its typed members to the base list
 * and casts elements back on read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// KontaktpersonHelsepersonell
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class KontaktpersonHelsepersonellCollection: System.Collections.ArrayList
	{
		public KontaktpersonHelsepersonell Add(KontaktpersonHelsepersonell obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Appends a fresh default instance and hands it back to be filled in.
		/// </summary>
		public KontaktpersonHelsepersonell Add()
		{
			return this.Add(new KontaktpersonHelsepersonell());
		}

		/// <summary>
		/// Valid indexes run from 0 to Count; passing Count appends at the end.
		/// </summary>
		public void Insert(int index, KontaktpersonHelsepersonell obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(KontaktpersonHelsepersonell obj)
		{
			base.Remove(obj);
		}

		public new KontaktpersonHelsepersonell this[int index]
		{
			get
			{
				return (KontaktpersonHelsepersonell)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
