/*
 * Binds the InfoMaalForventetRes XML element to one InnholdMaaldokument child and a repeated
 * Journaltekst element held in a typed collection. XmlSerializer reads and writes only the public
 * double-underscore fields. The XmlIgnore properties expose the journal text list as an ArrayList
 * and give an enumerator over it, so they add no XML of their own.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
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
	[XmlRootAttribute(ElementName="InfoMaalForventetRes", IsNullable=false)]
	public class InfoMaalForventetRes : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent {
		
		/// <summary>
		/// Cached enumerator, passed by ref to CollectionHelper.GetEnumerator so the helper can
		/// keep or replace it between reads of JournalTekstEnum.
		/// </summary>
		private IEnumerator _journaltekstEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(InnholdMaaldokument), ElementName="InnholdMaaldokument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InnholdMaaldokument __InnholdMaaldokument;
		
		/// <summary>
		/// Each item becomes its own Journaltekst element, qualified with the namespace given in
		/// this attribute rather than the default namespace used for InnholdMaaldokument.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		public JournaltekstCollection __JournaltekstCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator JournalTekstEnum {
			get {
				return CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journaltekstEnum);
			}
		}
		
		[XmlIgnoreAttribute()]
		public ArrayList JournaltekstCollection {
			get {
				return __JournaltekstCollection;
			}
			// The field is not assigned directly here. The incoming list and a ref to the field go
			// to CollectionHelper.Copy, which decides what ends up in __JournaltekstCollection.
			set {
				CollectionHelper.Copy<JournaltekstCollection>(value, ref __JournaltekstCollection);
			}
		}
	}
}
