/*
 * Maps OpplysningerAndreFaggrupper for XML serialization: one AndreFagrapporter element followed
 * by repeated AnbefaltVidereTiltak and InfoVurderinger elements. The serializer works on the
 * public __ fields, and the XmlIgnore properties give library code access through three parent
 * interfaces. Each list exposes an Enum property that passes the collection property and a private
 * cached enumerator to CollectionHelper.GetEnumerator. Both collection setters hand the value to
 * CollectionHelper.Copy instead of assigning it.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName="OpplysningerAndreFaggrupper", IsNullable=false)]
	public class OpplysningerAndreFaggrupper: 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.IAndreFagrapporterParent, 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.IInfoVurderingerCollectionParent, 
		Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.IAnbefaltVidereTiltakCollectionParent
	{

		#region Document elements
		/// <summary>
		/// None of these elements sets a Namespace, so they follow the namespace in effect for this
		/// class; a null field is omitted.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.AndreFagrapporter), ElementName="AndreFagrapporter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AndreFagrapporter __AndreFagrapporter = null;
		/// <summary>
		/// Declared before __InfoVurderingerCollection, so with the usual declaration-order output
		/// every AnbefaltVidereTiltak item is written before any InfoVurderinger item.
		/// </summary>
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.AnbefaltVidereTiltak), ElementName="AnbefaltVidereTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public AnbefaltVidereTiltakCollection __AnbefaltVidereTiltakCollection = null;
		[System.Xml.Serialization.XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.InfoVurderinger), ElementName="InfoVurderinger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		public InfoVurderingerCollection __InfoVurderingerCollection = null;
		#endregion

		#region AndreFagrapporterParent members

		///<summary>
		///Sets and gets the AndreFagrapporter property. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses.AndreFagrapporter AndreFagrapporter
		{
			get
			{
				return __AndreFagrapporter;
			} 
			set 
			{
					// Stored as given; a null value drops the AndreFagrapporter element from the
					// output.
					__AndreFagrapporter = value;
			}
		}
		#endregion

		#region InfoVurderingerCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator infoVurderingerEnum;
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator InfoVurderingerEnum { get { return CollectionHelper.GetEnumerator(this.InfoVurderingerCollection, ref infoVurderingerEnum); } }

		#endregion

		#region AnbefaltVidereTiltakCollection
		[System.Xml.Serialization.XmlIgnore()]
		private System.Collections.IEnumerator _anbefaltVidereTiltakEnum;
		[System.Xml.Serialization.XmlIgnore()]
		public System.Collections.IEnumerator AnbefaltVidereTiltakEnum { get { return CollectionHelper.GetEnumerator(this.AnbefaltVidereTiltakCollection, ref _anbefaltVidereTiltakEnum); } }

		#endregion

		#region AnbefaltVidereTiltakCollectionParent members

		///<summary>
		///Sets and gets the collection of AnbefaltVidereTiltakCollection. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
		{
			get 
			{
				return __AnbefaltVidereTiltakCollection;
			} 
			set
			{ 
				// CollectionHelper.Copy receives the field by ref and so can replace the stored
				// collection; the getter returns whatever it leaves there.
				CollectionHelper.Copy(value, ref __AnbefaltVidereTiltakCollection);
			}
		}
		#endregion

		#region InfoVurderingerCollectionParent members

		///<summary>
		///Sets and gets the collection of InfoVurderingerCollection. This object is used internally by the library.
		///</summary>
		[System.Xml.Serialization.XmlIgnore()]
		public InfoVurderingerCollection InfoVurderingerCollection
		{
			get 
			{
				return __InfoVurderingerCollection;
			} 
			set
			{ 
				// Same by-ref hand-off as AnbefaltVidereTiltakCollection, for the InfoVurderinger
				// list.
				CollectionHelper.Copy(value, ref __InfoVurderingerCollection);
			}
		}
		#endregion
	}
}
