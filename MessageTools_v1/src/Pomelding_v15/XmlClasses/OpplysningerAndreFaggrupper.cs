/*
 * Collects what other professional groups report: one AndreFagrapporter item plus two lists,
 * assessments and recommended further measures. Each list is one collection field written as
 * repeated item elements. Each list also has an enumerator property that passes the list and a
 * private cached enumerator by ref to CollectionHelper. The list properties return the field as it
 * is, null until set, and delegate setting to CollectionHelper.Copy.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om andre faggruppers rapporter og funn
	/// </summary>
	[Serializable()]
	[XmlRoot("OpplysningerAndreFaggrupper", IsNullable=false)]
	public class OpplysningerAndreFaggrupper : IAndreFagrapporterParent, IInfoVurderingerCollectionParent, IAnbefaltVidereTiltakCollectionParent
	{
		#region Variables
		[XmlElement(Type=typeof(AndreFagrapporter), ElementName="AndreFagrapporter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AndreFagrapporter __AndreFagrapporter;
		[XmlElement(Type=typeof(InfoVurderinger), ElementName="InfoVurderinger", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public InfoVurderingerCollection __InfoVurderingerCollection;
		/// <summary>
		/// As with InfoVurderinger, the attribute names the item type, so each measure becomes its
		/// own AnbefaltVidereTiltak element. An empty or null list writes none.
		/// </summary>
		[XmlElement(Type=typeof(AnbefaltVidereTiltak), ElementName="AnbefaltVidereTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AnbefaltVidereTiltakCollection __AnbefaltVidereTiltakCollection;
		#endregion Variables

		#region Properties
		[XmlIgnore]
		public AndreFagrapporter AndreFagrapporter
		{
			// Returns null until assigned; no empty instance is made.
			get { return __AndreFagrapporter; }
			set { __AndreFagrapporter = value; }
		}
		#endregion Properties

		#region Enumerators implemented from interfaces
		private IEnumerator infoVurderingerEnum;
		[XmlIgnore]
		public IEnumerator InfoVurderingerEnum
		{
			// Goes through the property, which returns the field unchanged. A list that has never
			// been set therefore reaches CollectionHelper as null.
			get { return CollectionHelper.GetEnumerator(InfoVurderingerCollection, ref infoVurderingerEnum); }
		}
		private IEnumerator _anbefaltVidereTiltakEnum;
		[XmlIgnore]
		public IEnumerator AnbefaltVidereTiltakEnum
		{
			get { return CollectionHelper.GetEnumerator(AnbefaltVidereTiltakCollection, ref _anbefaltVidereTiltakEnum); }
		}
		#endregion Enumerators implemented from interfaces

		#region Properties
		[XmlIgnore]
		public InfoVurderingerCollection InfoVurderingerCollection
		{
			get { return __InfoVurderingerCollection; }
			set { CollectionHelper.Copy<InfoVurderingerCollection>(value, ref __InfoVurderingerCollection); }
		}
		[XmlIgnore]
		public AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection
		{
			get { return __AnbefaltVidereTiltakCollection; }
			set { CollectionHelper.Copy<AnbefaltVidereTiltakCollection>(value, ref __AnbefaltVidereTiltakCollection); }
		}
		#endregion Properties
	}
}
