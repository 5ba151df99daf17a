/*
 * Typed ArrayList whose element type, Journaltekst, comes from the EPJ.EPJJournalnotat XmlClasses
 * namespace rather than this one. Each member forwards to the base list and casts elements on
 * read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Journaltekst
	/// </summary>
	[System.Serializable()]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
	public class JournaltekstCollection: System.Collections.ArrayList
	{
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <summary>
		/// Creates a default Journaltekst, appends it through the typed Add and returns that same
		/// instance.
		/// </summary>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add()
		{
			return this.Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst());
		}

		public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Removes only the first equal element; nothing happens if it is absent.
		/// </summary>
		public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Remove(obj);
		}

		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst this[int index]
		{
			get
			{
				// Throws InvalidCastException when the slot holds an object of another type added
				// through the inherited untyped Add or indexer.
				return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
