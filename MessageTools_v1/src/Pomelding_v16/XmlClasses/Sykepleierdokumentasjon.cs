/*
 * Models one Sykepleierdokumentasjon element for XmlSerializer: the public double-underscore
 * fields carry all serialized data as namespace-qualified child elements, while the XmlIgnore
 * properties give typed access so nothing is written twice. Collection properties return their
 * field directly and hand writes to CollectionHelper.Copy. Each ...Enum property passes its
 * collection and a private cached enumerator field to CollectionHelper.GetEnumerator. Four of the
 * five collections have both a property and an enumerator; IverksatteTiltak has only its field and
 * enumerator.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("Sykepleierdokumentasjon", IsNullable=false)]
	public class Sykepleierdokumentasjon : IInfoAvtaleOmLegemiddeladmParent, IInfoVurderingerCollectionParent, IAnbefaltVidereTiltakCollectionParent, IAnsvarligCollectionParent, EPJ.EPJLegemiddel.XmlClasses.ILegemidlerAdministrertVedOverforingSingleParent
	{
		/// <summary>
		/// With IsNullable=false, a null field is left out of the XML instead of being written as a
		/// nil element, and a null collection writes no elements.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoFraSykepleier), ElementName="InfoFraSykepleier", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public InfoFraSykepleier __InfoFraSykepleier;

		/// <summary>
		/// This element goes into the namespace given in its own attribute, not the class default,
		/// so readers must use that namespace to find it.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing), ElementName="LegemidlerAdministrertVedOverforing", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj3/2008-02-20")] 
		public EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing __LegemidlerAdministrertVedOverforing;

		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoAvtaleOmLegemiddeladm), ElementName="InfoAvtaleOmLegemiddeladm", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public InfoAvtaleOmLegemiddeladm __InfoAvtaleOmLegemiddeladm;

		/// <summary>
		/// For a collection field, the type argument names the item type, so each item becomes its
		/// own repeated InfoVurderinger element with no wrapping element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoVurderinger), ElementName="InfoVurderinger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public InfoVurderingerCollection __InfoVurderingerCollection;

		[System.Xml.Serialization.XmlElementAttribute(typeof(IverksatteTiltak), ElementName="IverksatteTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public IverksatteTiltakCollection __IverksatteTiltakCollection;

		[System.Xml.Serialization.XmlElementAttribute(typeof(AnbefaltVidereTiltak), ElementName="AnbefaltVidereTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public AnbefaltVidereTiltakCollection __AnbefaltVidereTiltakCollection;

		[System.Xml.Serialization.XmlElementAttribute(typeof(InfoMaalForventetRes), ElementName="InfoMaalForventetRes", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public InfoMaalForventetResCollection __InfoMaalForventetResCollection;

		[System.Xml.Serialization.XmlElementAttribute(typeof(Ansvarlig), ElementName="Ansvarlig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public AnsvarligCollection __AnsvarligCollection;


		/// <summary>
		/// Cached enumerators, one per collection; they are private, so XmlSerializer skips them,
		/// and each is passed by reference from the matching ...Enum property.
		/// </summary>
		private IEnumerator _anbefaltVidereTiltakEnum;
		private IEnumerator _ansvarligEnum;
		private IEnumerator _infoMaalForventetResEnum;
		private IEnumerator _iverksatteTiltakEnum;
		private IEnumerator _infoVurderingerEnum;
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator InfoMaalForventetResEnum
		{
			get
			{
				// Reads the collection through its property, which returns the same field
				// instance.
				return CollectionHelper.GetEnumerator(this.InfoMaalForventetResCollection, ref _infoMaalForventetResEnum);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public InfoMaalForventetResCollection InfoMaalForventetResCollection
		{
			get
			{
				return __InfoMaalForventetResCollection;
			}
			set
			{
				// The setter does not assign value itself but hands the field by reference to
				// CollectionHelper.Copy, which decides what the field holds afterwards.
				CollectionHelper.Copy(value, ref __InfoMaalForventetResCollection);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public IEnumerator IverksatteTiltakEnum
		{
			get
			{
				// No IverksatteTiltak collection property exists here, so the field is read
				// directly; callers fill it through __IverksatteTiltakCollection.
				return CollectionHelper.GetEnumerator(__IverksatteTiltakCollection, ref _iverksatteTiltakEnum);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator AnbefaltVidereTiltakEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(this.AnbefaltVidereTiltakCollection, ref _anbefaltVidereTiltakEnum);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
		{
			get
			{
				return __AnbefaltVidereTiltakCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __AnbefaltVidereTiltakCollection);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator AnsvarligEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(this.AnsvarligCollection, ref _ansvarligEnum);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public AnsvarligCollection AnsvarligCollection
		{
			get
			{
				return __AnsvarligCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __AnsvarligCollection);
			}
		}
		/// <summary>
		/// Get-only: the element can only be set or replaced through the public
		/// __InfoAvtaleOmLegemiddeladm field.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm
		{
			get
			{
				return __InfoAvtaleOmLegemiddeladm;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing LegemidlerAdministrertVedOverforing
		{
			get
			{
				return __LegemidlerAdministrertVedOverforing;
			}
			// Unlike the collection setters, this assigns the reference straight to the field.
			set
			{
				__LegemidlerAdministrertVedOverforing = value;
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator InfoVurderingerEnum
		{
			get
			{
				return CollectionHelper.GetEnumerator(this.InfoVurderingerCollection, ref _infoVurderingerEnum);
			}
		}
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public InfoVurderingerCollection InfoVurderingerCollection
		{
			get
			{
				return __InfoVurderingerCollection;
			}
			set
			{
				CollectionHelper.Copy(value, ref __InfoVurderingerCollection);
			}
		}
    }
}
