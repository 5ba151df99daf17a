/*
 * Typed ArrayList of StatusHjelpemiddel. The typed members forward to the base list, and both Add
 * overloads return the stored element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Type StatusHjelpemiddel
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class StatusHjelpemiddelCollection: System.Collections.ArrayList
	{
		public StatusHjelpemiddel Add(StatusHjelpemiddel obj)
		{
			base.Add(obj);
			return obj;
		}

		public StatusHjelpemiddel Add()
		{
			return this.Add(new StatusHjelpemiddel());
		}

		public void Insert(int index, StatusHjelpemiddel obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Only the first matching element is removed; a missing one is ignored.
		/// </summary>
		public void Remove(StatusHjelpemiddel obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Setting stores value without checks; reading casts it back.
		/// </summary>
		public new StatusHjelpemiddel this[int index]
		{
			get
			{
				return (StatusHjelpemiddel)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
