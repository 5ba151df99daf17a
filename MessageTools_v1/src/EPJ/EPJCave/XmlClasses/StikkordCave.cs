/*
 * One Cave keyword entry, made of a CaveStikkord text element and a Journaltekst element, each
 * left out of the XML when its field is null. The Journaltekst property creates the Journaltekst
 * on first read.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses
{
    /// <remarks/>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("StikkordCave", IsNullable = false)]
	public class StikkordCave
	{
		/// <remarks/>
		[XmlElement(ElementName = "CaveStikkord", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __CaveStikkord;
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst __Journaltekst;
		/// <remarks/>
		[XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst Journaltekst {
			get {
				// Reading the property on a new instance creates an empty Journaltekst, after
				// which the element is written on serialization. Test __Journaltekst for null to
				// check presence without that side effect.
				if ((this.__Journaltekst == null)) {
					this.__Journaltekst = new Journaltekst();
				}
				return this.__Journaltekst;
			}
			set {
				this.__Journaltekst = value;
			}
		}
	}
}
