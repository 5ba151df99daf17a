/*
 * Binds the InfoTidligereSykdommer XML element to one TidligereSykdomFragment and one Journaltekst
 * element. It fills the single-journal-text parent role through the JournalTekst property.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	[SerializableAttribute()]
	[XmlRootAttribute(ElementName="InfoTidligereSykdommer", IsNullable=false)]
	public class InfoTidligereSykdommer : IJournaltekstSingleParent {
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(TidligereSykdomFragment), ElementName="TidligereSykdomFragment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public TidligereSykdomFragment __TidligereSykdomFragment;
		
		/// <summary>
		/// Qualified with the namespace in the attribute, separate from the default namespace of
		/// TidligereSykdomFragment. Being a reference type with IsNullable false, a null value
		/// leaves the element out.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		public Journaltekst __Journaltekst;
		
		/// <summary>
		/// A plain pass-through to __Journaltekst with no copying or conversion, so the caller's
		/// object is the one that gets serialized.
		/// </summary>
		[XmlIgnoreAttribute()]
		public Journaltekst JournalTekst {
			get {
				return __Journaltekst;
			}
			set {
				__Journaltekst = value;
			}
		}
	}
}
