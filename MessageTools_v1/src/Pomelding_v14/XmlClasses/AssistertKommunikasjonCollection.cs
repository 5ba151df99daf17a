/*
 * Typed ArrayList of AssistertKommunikasjon. The typed members only forward to the inherited list
 * and cast elements on read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// AssistertKommunikasjon
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class AssistertKommunikasjonCollection: System.Collections.ArrayList
	{
		public AssistertKommunikasjon Add(AssistertKommunikasjon obj)
		{
			base.Add(obj);
			return obj;
		}

		public AssistertKommunikasjon Add()
		{
			return this.Add(new AssistertKommunikasjon());
		}

		/// <summary>
		/// Index may range from 0 to Count; outside that range ArrayList throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, AssistertKommunikasjon obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// ArrayList.Remove drops only the first element equal to obj and does nothing when none
		/// matches.
		/// </summary>
		public void Remove(AssistertKommunikasjon obj)
		{
			base.Remove(obj);
		}

		public new AssistertKommunikasjon this[int index]
		{
			get
			{
				return (AssistertKommunikasjon)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
