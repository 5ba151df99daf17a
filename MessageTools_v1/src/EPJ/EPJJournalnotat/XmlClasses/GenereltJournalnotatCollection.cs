/*
 * Typed ArrayList holding the GenereltJournalnotat entries of the Notater root.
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
	/// Members hide the ArrayList ones rather than override them, so code holding a plain ArrayList
	/// reference calls the untyped base methods. The handler does this through the
	/// GenereltJournalnotatCollection property.
	/// </summary>
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class GenereltJournalnotatCollection : System.Collections.ArrayList
	{
		public new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
			base.Add(obj);
			return obj;
		}
		public  Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat Add()
		{
			return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat());
		}

		public new void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
			base.Insert(index, obj);
		}

		public new void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat obj)
		{
					base.Remove(obj);
		}

		public new GenereltJournalnotat this[int index]
		{
			set { base[index] = value; }
			// Casts each stored item, so an item of another type, which the base methods allow,
			// throws InvalidCastException here.
			get { return (GenereltJournalnotat)base[index]; }
		}
	}
}
