/*
 * Maps MedisinskfagligeOpplysninger for XML serialization: a RegistrertBlodtype, lists of
 * InfoTidligereSykdommer, Allerginotat and GenereltJournalnotat items, and a Cave element. Only
 * the public __ fields are serialized. The XmlIgnore properties expose them to library code
 * through the ICaveParent, IAllerginotatCollectionParent and IGenereltJournalnotatCollectionParent
 * interfaces. Each list has an Enum property that passes the collection and a private cached
 * enumerator field to CollectionHelper.GetEnumerator, so iteration state can be kept on this
 * instance between calls.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="MedisinskfagligeOpplysninger", IsNullable=false)]
	public class MedisinskfagligeOpplysninger: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.ICaveParent, 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.IAllerginotatCollectionParent, 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IGenereltJournalnotatCollectionParent
	{
		#region Document elements
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.RegistrertBlodtype), ElementName="RegistrertBlodtype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public RegistrertBlodtype __RegistrertBlodtype = null;
		/// <summary>
		/// Type names the item type: with XmlElement on a collection field, the serializer writes
		/// each item as its own InfoTidligereSykdommer element with no wrapping list element, and a
		/// null collection writes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.InfoTidligereSykdommer), ElementName="InfoTidligereSykdommer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InfoTidligereSykdommerCollection __InfoTidligereSykdommerCollection = null;
		#endregion

		#region Cave
		#region Document elements
		/// <summary>
		/// Cave and Allerginotat are written in the namespace set on their attributes, not in the
		/// namespace of the enclosing element.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave), ElementName="Cave", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave __Cave = null;
		#endregion

		/// <summary>
		/// Reads the field directly rather than through a property; the cached enumerator is passed
		/// by ref so CollectionHelper can store or replace it on this instance.
		/// </summary>
		public System.Collections.IEnumerator InfoTidligereSykdommerEnum { get { return CollectionHelper.GetEnumerator(__InfoTidligereSykdommerCollection, ref _infoTidligereSykdommerEnum); } }

		/// <summary>
		/// Backing state for InfoTidligereSykdommerEnum; XmlIgnore keeps it out of the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _infoTidligereSykdommerEnum;


		#endregion

		#region Allerginotat
		#region Document elements
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Allerginotat), ElementName="Allerginotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj1/2008-02-20")]
		public AllerginotatCollection __AllerginotatCollection = null;
		#endregion

		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _AllerginotatEnum;
		/// <summary>
		/// Goes through the AllerginotatCollection property, which returns the same field, so it
		/// walks the same list the serializer writes.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator AllerginotatEnum { get { return CollectionHelper.GetEnumerator(this.AllerginotatCollection, ref _AllerginotatEnum); } }

		#endregion

		#region GenereltJournalnotat
		#region Document elements
		/// <summary>
		/// GenereltJournalnotat uses a different namespace from the one on Cave and Allerginotat.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat), ElementName="GenereltJournalnotat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
		public GenereltJournalnotatCollection __GenereltJournalnotatCollection = null;
		#endregion

		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _GenereltJournalnotatEnum;
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator GenereltJournalnotatEnum { get { return CollectionHelper.GetEnumerator(this.GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum); } }


		#endregion

		#region Cave members


		///<summary>
		///Sets and gets the Cave property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Cave Cave
		{
			get 
			{
				return __Cave;
			} 
			set
			{
				// Stored directly; a null value leaves the Cave element out of the output.
				__Cave = value;
			}
		}
		#endregion

		#region Allerginotat members
		///<summary>
		///Sets and gets the collection of Allerginotat. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList AllerginotatCollection
		{
			get 
			{
				// Returns the live field typed as ArrayList, so items added to the returned list
				// are serialized with this object; it stays null until it is set or deserialized.
				return __AllerginotatCollection;
			} 
			set
			{ 
				// Assignment goes through CollectionHelper.Copy with the field passed by ref, so
				// the helper decides what is stored rather than the setter assigning value
				// directly.
				CollectionHelper.Copy(value, ref __AllerginotatCollection);
			}
		}
		#endregion

		#region GenereltJournalnotat members
		///<summary>
		///Sets and gets the collection of GenereltJournalnotat. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.ArrayList GenereltJournalnotatCollection
		{
			get 
			{
				return __GenereltJournalnotatCollection;
			} 
			set
			{ 
				// Same path as AllerginotatCollection: the field is handed by ref to
				// CollectionHelper.Copy, and the getter returns whatever the helper leaves there.
				CollectionHelper.Copy(value, ref __GenereltJournalnotatCollection);
			}
		}
		#endregion
	}
}
