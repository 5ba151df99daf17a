/*
 * Typed ArrayList for Journaltekst items; it is the list type behind GenereltJournalnotat's
 * Journaltekst elements.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Security;
using System.Security.Permissions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
	/// <summary>
	/// The new-hiding members apply only through a JournaltekstCollection reference. Through
	/// ArrayList, as the handler uses it, the base methods run.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class JournaltekstCollection : System.Collections.ArrayList
	{
		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Add(obj);
			return obj;
		}
		/// <summary>
		/// Appends a new, empty Journaltekst and returns it for filling in.
		/// </summary>
		public  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Add()
		{
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst());
		}

		public new void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
			base.Insert(index, obj);
		}

		public new void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst obj)
		{
					base.Remove(obj);
		}

		public new Journaltekst this[int index]
		{
			set { base[index] = value; }
			get { return (Journaltekst)base[index]; }
		}
	}
}
