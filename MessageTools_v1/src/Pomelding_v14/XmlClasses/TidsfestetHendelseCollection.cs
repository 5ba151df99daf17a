/*
 * Typed ArrayList of TidsfestetHendelse that forwards each typed member to the base list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type TidsfestetHendelse
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class TidsfestetHendelseCollection: System.Collections.ArrayList
	{
		/// <summary>
		/// Returning obj lets a caller add an item and keep working with the same reference.
		/// </summary>
		public TidsfestetHendelse Add(TidsfestetHendelse obj)
		{
			base.Add(obj);
			return obj;
		}

		public TidsfestetHendelse Add()
		{
			return this.Add(new TidsfestetHendelse());
		}

		public void Insert(int index, TidsfestetHendelse obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(TidsfestetHendelse obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// The getter's cast throws InvalidCastException if another type was stored through the
		/// untyped base members.
		/// </summary>
		public new TidsfestetHendelse this[int index]
		{
			get
			{
				return (TidsfestetHendelse)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
