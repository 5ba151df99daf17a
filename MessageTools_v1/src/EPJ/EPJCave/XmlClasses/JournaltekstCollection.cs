/*
 * Typed ArrayList for Journaltekst items from the EPJJournalnotat namespace, kept in the EPJCave
 * namespace. Add returns the stored item and the parameterless Add appends a new Journaltekst.
 * Insert, Remove and the indexer narrow the ArrayList members to that type.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
    
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
   {
	/// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class JournaltekstCollection : System.Collections.ArrayList {

		/// <remarks/>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Add(obj);
			return obj;
		}

		/// <remarks/>
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add()
		{
			// Creates the item and appends it through the typed Add, so the caller gets back the
			// instance now at the end of the list.
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst());
		}

		/// <remarks/>
		public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Insert(index, obj);
		}
 
 		/// <remarks/>
		public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Remove(obj);
		}

		/// <remarks/>
		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst this[int index]
		{
			get
			{
				// Casts on read; any item that is not a Journaltekst, added through the inherited
				// ArrayList.Add(object), makes this throw InvalidCastException.
				return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst)base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
