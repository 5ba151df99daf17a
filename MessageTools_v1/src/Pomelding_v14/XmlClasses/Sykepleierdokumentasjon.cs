/*
 * Holds a nurse documentation block for XmlSerializer. Public double-underscore fields carry the
 * element mapping, and one of them is written in its own XML namespace; XML-ignored properties
 * wrap most of the fields. The five collection fields are marked with XmlElement for their item
 * type, so their items appear as repeated elements with no wrapping element. Each Enum property
 * asks CollectionHelper.GetEnumerator for an enumerator, passing a private cached field by
 * reference. Each collection setter goes through CollectionHelper.Copy with the backing field by
 * reference instead of assigning it directly.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
	/// <summary>
	/// Sykepleierens dokumentasjon for melding til hjemkommune
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute("Sykepleierdokumentasjon", IsNullable=false)]
	[System.Serializable]
	public class Sykepleierdokumentasjon: IInfoAvtaleOmLegemiddeladmParent, IInfoVurderingerCollectionParent, IAnbefaltVidereTiltakCollectionParent, IAnsvarligCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.ILegemidlerAdministrertVedOverforingSingleParent
	{
		/// <summary>
		/// Private cached enumerators, one per collection, kept between calls of the matching Enum
		/// property. Because they are private, XmlSerializer does not touch them.
		/// </summary>
		private System.Collections.IEnumerator _anbefaltVidereTiltakEnum;
		private System.Collections.IEnumerator _ansvarligEnum;
		private System.Collections.IEnumerator _infoMaalForventetResEnum;
		private System.Collections.IEnumerator _iverksatteTiltakEnum;
		private System.Collections.IEnumerator _infoVurderingerEnum;
		/// <summary>
		/// Within this class this element is reached only through the public field.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoFraSykepleier), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="InfoFraSykepleier", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoFraSykepleier __InfoFraSykepleier;
		/// <summary>
		/// The Namespace argument places this element in a different XML namespace from its
		/// siblings, matching the EPJLegemiddel type it holds.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20", ElementName="LegemidlerAdministrertVedOverforing", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing __LegemidlerAdministrertVedOverforing;
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoAvtaleOmLegemiddeladm), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="InfoAvtaleOmLegemiddeladm", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoAvtaleOmLegemiddeladm __InfoAvtaleOmLegemiddeladm;
		/// <summary>
		/// XmlElement with the item type on a collection field writes each item as its own
		/// InfoVurderinger element directly under Sykepleierdokumentasjon. The other collection
		/// fields work the same way.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoVurderinger), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="InfoVurderinger", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoVurderingerCollection __InfoVurderingerCollection;
		[System.Xml.Serialization.XmlElementAttribute(typeof(IverksatteTiltak), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="IverksatteTiltak", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public IverksatteTiltakCollection __IverksatteTiltakCollection;
		[System.Xml.Serialization.XmlElementAttribute(typeof(AnbefaltVidereTiltak), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="AnbefaltVidereTiltak", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AnbefaltVidereTiltakCollection __AnbefaltVidereTiltakCollection;
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoMaalForventetRes), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="InfoMaalForventetRes", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoMaalForventetResCollection __InfoMaalForventetResCollection;
		/// <summary>
		/// Ansvarlig items are typed through AnsvarligCollection, whose indexer casts each element
		/// back to Ansvarlig.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(Ansvarlig), Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Ansvarlig", IsNullable=false)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AnsvarligCollection __AnsvarligCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator InfoMaalForventetResEnum
		{
			get
			{
				// Passes the collection and the cached field by reference, so the helper can
				// replace the stored enumerator.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoMaalForventetResCollection, ref _infoMaalForventetResEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InfoMaalForventetResCollection InfoMaalForventetResCollection
		{
			get
			{
				return __InfoMaalForventetResCollection;
			}
			set
			{
				// Not a plain assignment: CollectionHelper.Copy receives the backing field by
				// reference, so that helper decides what the field ends up holding.
				Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<InfoMaalForventetResCollection>(value, ref __InfoMaalForventetResCollection);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator IverksatteTiltakEnum
		{
			get
			{
				// Reads the backing field directly rather than a property.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__IverksatteTiltakCollection, ref _iverksatteTiltakEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator AnbefaltVidereTiltakEnum
		{
			get
			{
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(AnbefaltVidereTiltakCollection, ref _anbefaltVidereTiltakEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
		{
			get
			{
				return __AnbefaltVidereTiltakCollection;
			}
			set
			{
				Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<AnbefaltVidereTiltakCollection>(value, ref __AnbefaltVidereTiltakCollection);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator AnsvarligEnum
		{
			get
			{
				// Uses the AnsvarligCollection property, which returns the same reference as the
				// field.
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(AnsvarligCollection, ref _ansvarligEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AnsvarligCollection AnsvarligCollection
		{
			get
			{
				return __AnsvarligCollection;
			}
			set
			{
				Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<AnsvarligCollection>(value, ref __AnsvarligCollection);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm
		{
			// This property is read-only; the element is filled by deserialization or by writing
			// the public field.
			get
			{
				return __InfoAvtaleOmLegemiddeladm;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing LegemidlerAdministrertVedOverforing
		{
			get
			{
				return __LegemidlerAdministrertVedOverforing;
			}
			// Unlike the collection setters, this setter stores the reference exactly as given.
			set
			{
				__LegemidlerAdministrertVedOverforing = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Collections.IEnumerator InfoVurderingerEnum
		{
			get
			{
				return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(InfoVurderingerCollection, ref _infoVurderingerEnum);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InfoVurderingerCollection InfoVurderingerCollection
		{
			get
			{
				return __InfoVurderingerCollection;
			}
			set
			{
				// Uses the same Copy-based assignment as the other collection setters.
				Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<InfoVurderingerCollection>(value, ref __InfoVurderingerCollection);
			}
		}
	}
}
