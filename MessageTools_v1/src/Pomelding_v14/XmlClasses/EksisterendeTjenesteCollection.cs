/*
 * Typed ArrayList of EksisterendeTjeneste that forwards each typed member to the base list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type EksisterendeTjeneste
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class EksisterendeTjenesteCollection: System.Collections.ArrayList
	{
		/// <summary>
		/// Returns the same reference it stored, so a new element can be added and configured in
		/// one expression.
		/// </summary>
		public EksisterendeTjeneste Add(EksisterendeTjeneste obj)
		{
			base.Add(obj);
			return obj;
		}

		public EksisterendeTjeneste Add()
		{
			return this.Add(new EksisterendeTjeneste());
		}

		public void Insert(int index, EksisterendeTjeneste obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(EksisterendeTjeneste obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Reading casts the stored object back to EksisterendeTjeneste.
		/// </summary>
		public new EksisterendeTjeneste this[int index]
		{
			get
			{
				return (EksisterendeTjeneste)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
