/*
 * Groups a nurse's documentation for the message as an XmlSerializer-mapped element. It holds
 * nurse information, drugs given at transfer and an agreement on drug administration. It also
 * holds repeated lists of assessments, started and recommended measures, goals and expected
 * results, and responsible persons. The double-underscore fields carry the XML mapping and the
 * properties wrap them. Each list has a cached enumerator field that its Enum property passes by
 * reference to CollectionHelper.GetEnumerator, and most list setters go through
 * CollectionHelper.Copy. Only InfoFraSykepleier and IverksatteTiltakCollection are created on
 * first read; the other getters return the field as it is and can yield null.
 */
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	[Serializable]
	[XmlRoot(ElementName = "Sykepleierdokumentasjon", IsNullable = false)]
	public class Sykepleierdokumentasjon: IInfoAvtaleOmLegemiddeladmParent, IInfoVurderingerCollectionParent, IAnbefaltVidereTiltakCollectionParent, IAnsvarligCollectionParent, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.ILegemidlerAdministrertVedOverforingSingleParent 
	{	
		/// <summary>
		/// One cached enumerator per list. Each is passed by reference to
		/// CollectionHelper.GetEnumerator from the matching Enum property, which lets the helper
		/// update it.
		/// </summary>
		private IEnumerator _anbefaltVidereTiltakEnum;
		private IEnumerator _ansvarligEnum;
		private IEnumerator _infoMaalForventetResEnum;
		private IEnumerator _iverksatteTiltakEnum;
		private IEnumerator _infoVurderingerEnum;

		#region Properties

		[XmlElement(ElementName = "InfoFraSykepleier", IsNullable = false, Type = typeof(InfoFraSykepleier), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoFraSykepleier __InfoFraSykepleier;
		/// <summary>
		/// Mapped to a separate XML namespace from the rest of this element, so it is serialized in
		/// that namespace rather than the containing one.
		/// </summary>
		[XmlElement(ElementName = "LegemidlerAdministrertVedOverforing", IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing), Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/epj/epj3/2008-02-20")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing __LegemidlerAdministrertVedOverforing;
		[XmlElement(ElementName = "InfoAvtaleOmLegemiddeladm", IsNullable = false, Type = typeof(InfoAvtaleOmLegemiddeladm), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoAvtaleOmLegemiddeladm __InfoAvtaleOmLegemiddeladm;
		/// <summary>
		/// Typed as a collection but mapped with Type set to the item type. Each entry is therefore
		/// written as a repeated InfoVurderinger element with no wrapper.
		/// </summary>
		[XmlElement(ElementName = "InfoVurderinger", IsNullable = false, Type = typeof(InfoVurderinger), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoVurderingerCollection __InfoVurderingerCollection;
		[XmlElement(ElementName = "IverksatteTiltak", IsNullable = false, Type = typeof(IverksatteTiltak), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public IverksatteTiltakCollection __IverksatteTiltakCollection;
		[XmlElement(ElementName = "AnbefaltVidereTiltak", IsNullable = false, Type = typeof(AnbefaltVidereTiltak), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AnbefaltVidereTiltakCollection __AnbefaltVidereTiltakCollection;
		[XmlElement(ElementName = "InfoMaalForventetRes", IsNullable = false, Type = typeof(InfoMaalForventetRes), Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public InfoMaalForventetResCollection __InfoMaalForventetResCollection;
		/// <summary>
		/// Mapped the same way, so each responsible person is written as its own Ansvarlig element.
		/// </summary>
		[XmlElement(Type = typeof(Ansvarlig), ElementName = "Ansvarlig", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public AnsvarligCollection __AnsvarligCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator InfoMaalForventetResEnum
		{
			get
			{
				// Goes through the InfoMaalForventetResCollection property, which does not create
				// the list, so a null collection can reach the helper.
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
				CollectionHelper.Copy(value, ref __InfoMaalForventetResCollection);
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IEnumerator IverksatteTiltakEnum
		{
			get
			{
				// Reads the field rather than the IverksatteTiltakCollection property, so
				// enumerating does not create an empty list the way reading the property does.
				return CollectionHelper.GetEnumerator(this.__IverksatteTiltakCollection, ref _iverksatteTiltakEnum);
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
		/// Has no setter. The agreement can only come from deserialization or from assigning the
		/// public __InfoAvtaleOmLegemiddeladm field.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm
		{
			get
			{
				return __InfoAvtaleOmLegemiddeladm;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses.LegemidlerAdministrertVedOverforing LegemidlerAdministrertVedOverforing
		{
			get
			{
				return __LegemidlerAdministrertVedOverforing;
			}
			// Plain assignment. A null value removes the element from the serialized output, since
			// IsNullable is false on the field.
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
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public InfoFraSykepleier InfoFraSykepleier
		{
			get
			{
				// Created on first read, so after any read the serializer writes an
				// InfoFraSykepleier element, even an empty one.
				if(__InfoFraSykepleier == null)
				{
					__InfoFraSykepleier = new InfoFraSykepleier();
				}
				return __InfoFraSykepleier;
			}
			set
			{
				__InfoFraSykepleier = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute]
		public IverksatteTiltakCollection IverksatteTiltakCollection
		{
			get
			{
				if(__IverksatteTiltakCollection == null)
				{
					// Created on first read, so the list is non-null after any read. An empty
					// collection mapped this way writes no elements, so this adds no output.
					__IverksatteTiltakCollection = new IverksatteTiltakCollection();
				}
				return __IverksatteTiltakCollection;
			}
			set
			{
				// Plain assignment, unlike the other list setters that go through
				// CollectionHelper.Copy. The caller's collection instance is kept, so later
				// changes to it show here.
				__IverksatteTiltakCollection = value;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// No defaults are set, so every field starts null until it is assigned or deserialized.
		/// </summary>
		public Sykepleierdokumentasjon() 
			: base()
		{
		}
		#endregion
	}
}
