/*
 * Lists the patient's aids in two collections, permanent aids and aid status, for XML. Each
 * collection field is written as repeated item elements. The properties create an empty collection
 * on first read and assign directly on set. The enumerator properties pass the raw field and a
 * private cached enumerator by ref to CollectionHelper.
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
	/// Element som strukturerer opplysninger om pasientens hjelpemidler
	/// </summary>
	[Serializable()]
	[XmlRoot("OpplysningerOmHjelpemidler", IsNullable=false)]
	public class OpplysningerOmHjelpemidler
	{
		#region Variables
		[XmlElement(Type=typeof(FasteHjelpemidler), ElementName="FasteHjelpemidler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FasteHjelpemidlerCollection __FasteHjelpemidlerCollection;
		[XmlElement(Type=typeof(StatusHjelpemiddel), ElementName="StatusHjelpemiddel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public StatusHjelpemiddelCollection __StatusHjelpemiddelCollection;
		#endregion Variables

		#region Enumerators implemented from interfaces
		private IEnumerator __fasteHjelpemidlerEnum;
		public IEnumerator FasteHjelpemidlerEnum
		{
			// Uses the field, not the property. Asking for the enumerator before the list has been
			// read or set therefore passes null and creates nothing.
			get { return CollectionHelper.GetEnumerator(__FasteHjelpemidlerCollection, ref __fasteHjelpemidlerEnum); }
		}
		private IEnumerator _statusHjelpemiddelEnum;
		public IEnumerator StatusHjelpemiddelEnum
		{
			get { return CollectionHelper.GetEnumerator(__StatusHjelpemiddelCollection, ref _statusHjelpemiddelEnum); }
		}
		#endregion Enumerators implemented from interfaces

		#region Properties
		[XmlIgnore]
		public FasteHjelpemidlerCollection FasteHjelpemidlerCollection
		{
			get
			{
				// The first read makes an empty collection. With no items it adds no
				// FasteHjelpemidler elements to the output, so a read alone does not change what
				// is written.
				if (__FasteHjelpemidlerCollection == null)
					__FasteHjelpemidlerCollection = new FasteHjelpemidlerCollection();
				return __FasteHjelpemidlerCollection;
			}
			set { __FasteHjelpemidlerCollection = value; }
		}
		[XmlIgnore]
		public StatusHjelpemiddelCollection StatusHjelpemiddelCollection
		{
			get
			{
				if (__StatusHjelpemiddelCollection == null)
					__StatusHjelpemiddelCollection = new StatusHjelpemiddelCollection();
				return __StatusHjelpemiddelCollection;
			}
			set { __StatusHjelpemiddelCollection = value; }
		}
		#endregion Properties
	}
}
