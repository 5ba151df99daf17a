/*
 * Typed ArrayList of ParorendeForesatt. Every typed member is a one-line pass-through to the
 * inherited list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type ParorendeForesatt
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ParorendeForesattCollection: System.Collections.ArrayList
	{
		/// <summary>
		/// Stores obj, including null since ArrayList accepts null, and returns it unchanged.
		/// </summary>
		public ParorendeForesatt Add(ParorendeForesatt obj)
		{
			base.Add(obj);
			return obj;
		}

		public ParorendeForesatt Add()
		{
			return this.Add(new ParorendeForesatt());
		}

		public void Insert(int index, ParorendeForesatt obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(ParorendeForesatt obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// The getter's cast fails for elements of other types that were stored through the base
		/// list.
		/// </summary>
		public new ParorendeForesatt this[int index]
		{
			get
			{
				return (ParorendeForesatt)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
