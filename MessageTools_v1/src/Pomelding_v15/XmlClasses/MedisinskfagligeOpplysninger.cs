/*
 * Models the medical findings section for XML: blood type, earlier illnesses, a cave entry,
 * allergy notes and general journal notes. Single items are plain fields, and the three lists are
 * collection fields whose items are written as repeated sibling elements. Each list has an
 * enumerator property that passes the collection and a private cached enumerator field by
 * reference to CollectionHelper. The allergy and journal-note setters go through
 * CollectionHelper.Copy instead of assigning the field directly. The cave and journal elements sit
 * in EPJ namespaces of their own, separate from this element's.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om den medisinskfaglige status og tilstand
	/// </summary>
	[Serializable()]
	[XmlRoot("MedisinskfagligeOpplysninger", IsNullable=false)]
	public class MedisinskfagligeOpplysninger : ICaveParent, IAllerginotatCollectionParent, IGenereltJournalnotatCollectionParent
	{
		#region Variables
		[XmlElement(Type=typeof(RegistrertBlodtype), ElementName="RegistrertBlodtype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public RegistrertBlodtype __RegistrertBlodtype;
		/// <summary>
		/// The attribute names the item type, not the collection type. Each entry is therefore
		/// written as its own InfoTidligereSykdommer element, with no wrapping list element.
		/// </summary>
		[XmlElement(Type=typeof(InfoTidligereSykdommer), ElementName="InfoTidligereSykdommer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoTidligereSykdommerCollection __InfoTidligereSykdommerCollection;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave), ElementName="Cave", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave __Cave;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Allerginotat), ElementName="Allerginotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AllerginotatCollection __AllerginotatCollection;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat), ElementName="GenereltJournalnotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public GenereltJournalnotatCollection __GenereltJournalnotatCollection;
		#endregion Variables

		#region Enumerators implemented from interfaces
		/// <summary>
		/// This cached enumerator is passed by ref, so the helper can replace it between calls.
		/// XmlSerializer ignores it because it is private.
		/// </summary>
		private IEnumerator _InfoTidligereSykdommerEnum;
		public IEnumerator InfoTidligereSykdommerEnum
		{
			// Passes the raw field rather than the lazily creating property, so asking for this
			// enumerator does not itself create an empty collection.
			get { return CollectionHelper.GetEnumerator(__InfoTidligereSykdommerCollection, ref _InfoTidligereSykdommerEnum); }
		}
		private IEnumerator _AllerginotatEnum;
		[XmlIgnore]
		public IEnumerator AllerginotatEnum
		{
			get { return CollectionHelper.GetEnumerator(AllerginotatCollection, ref _AllerginotatEnum); }
		}
		private IEnumerator _GenereltJournalnotatEnum;
		[XmlIgnore]
		public IEnumerator GenereltJournalnotatEnum
		{
			get { return CollectionHelper.GetEnumerator(GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum); }
		}
		#endregion Enumerators implemented from interfaces

		#region Properties
		[XmlIgnore]
		public RegistrertBlodtype RegistrertBlodtype
		{
			get
			{
				if (__RegistrertBlodtype == null)
					__RegistrertBlodtype = new RegistrertBlodtype();
				return __RegistrertBlodtype;
			}
			set { __RegistrertBlodtype = value; }
		}
		[XmlIgnore]
		public InfoTidligereSykdommerCollection InfoTidligereSykdommerCollection
		{
			get
			{
				if (__InfoTidligereSykdommerCollection == null)
					__InfoTidligereSykdommerCollection = new InfoTidligereSykdommerCollection();
				return __InfoTidligereSykdommerCollection;
			}
			set { __InfoTidligereSykdommerCollection = value; }
		}
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave Cave
		{
			// There is no lazy creation here: Cave stays null, and so absent from the output,
			// until a value is assigned.
			get { return __Cave; }
			set { __Cave = value; }
		}
		/// <summary>
		/// The property is typed as ArrayList while the field is AllerginotatCollection. The getter
		/// hands out the field itself, which stays null until set. The setter leaves storing to
		/// CollectionHelper.Copy, which receives the field by ref.
		/// </summary>
		[XmlIgnore]
		public ArrayList AllerginotatCollection
		{
			get { return __AllerginotatCollection; }
			set { CollectionHelper.Copy<AllerginotatCollection>(value, ref __AllerginotatCollection); }
		}
		[XmlIgnore]
		public ArrayList GenereltJournalnotatCollection
		{
			get { return __GenereltJournalnotatCollection; }
			set { CollectionHelper.Copy<GenereltJournalnotatCollection>(value, ref __GenereltJournalnotatCollection); }
		}
		#endregion Properties
	}
}
