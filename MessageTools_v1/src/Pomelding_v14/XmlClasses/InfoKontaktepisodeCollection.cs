/*
 * Typed ArrayList of InfoKontaktepisode. The typed Add, Insert, Remove and indexer wrap the
 * untyped base members.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// InfoKontaktepisode
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class InfoKontaktepisodeCollection: System.Collections.ArrayList
	{
		public InfoKontaktepisode Add(InfoKontaktepisode obj)
		{
			base.Add(obj);
			return obj;
		}

		public InfoKontaktepisode Add()
		{
			return this.Add(new InfoKontaktepisode());
		}

		public void Insert(int index, InfoKontaktepisode obj)
		{
			base.Insert(index, obj);
		}

		public void Remove(InfoKontaktepisode obj)
		{
			base.Remove(obj);
		}

		/// <summary>
		/// Declared new, so code holding the list as an ArrayList still gets the untyped indexer.
		/// The cast here throws InvalidCastException for an element that is not an
		/// InfoKontaktepisode.
		/// </summary>
		public new InfoKontaktepisode this[int index]
		{
			get
			{
				return (InfoKontaktepisode)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
