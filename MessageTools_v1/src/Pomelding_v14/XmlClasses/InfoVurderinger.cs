/*
 * Binds the InfoVurderinger XML element to one InnholdVurdering child and a repeated Journaltekst
 * element. The serializer sees only the public fields. The XmlIgnore properties wrap the journal
 * text list as an ArrayList and provide an enumerator built by CollectionHelper from that same
 * list.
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
	[XmlRootAttribute(ElementName="InfoVurderinger", IsNullable=false)]
	public class InfoVurderinger : IJournaltekstCollectionParent {
		
		/// <summary>
		/// Cached enumerator shared across reads of JournalTekstEnum by way of the ref parameter.
		/// </summary>
		private IEnumerator _journalTekstEnum;
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(InnholdVurdering), ElementName="InnholdVurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InnholdVurdering __InnholdVurdering;
		
		/// <summary>
		/// Each entry is written as a Journaltekst element in the namespace named here, not the
		/// default one used for InnholdVurdering.
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[XmlElementAttribute(Type=typeof(Journaltekst), ElementName="Journaltekst", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		public JournaltekstCollection __JournaltekstCollection;
		
		[XmlIgnoreAttribute()]
		public IEnumerator JournalTekstEnum {
			get {
				// Goes through the JournaltekstCollection property, which returns the field
				// unchanged, so the enumeration runs over exactly what will be serialized.
				return CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum);
			}
		}
		
		[XmlIgnoreAttribute()]
		public ArrayList JournaltekstCollection {
			get {
				return __JournaltekstCollection;
			}
			set {
				// Assignment is delegated to CollectionHelper.Copy, which gets a ref to the
				// backing field.
				CollectionHelper.Copy<JournaltekstCollection>(value, ref __JournaltekstCollection);
			}
		}
	}
}
