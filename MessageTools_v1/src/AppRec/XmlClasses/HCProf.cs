/*
 * Maps the HCProf element onto public fields for type, name, id, TypeId and repeated AdditionalId
 * elements, which XmlSerializer fills directly. The XmlIgnore members add no XML. They manage one
 * lazily created enumerator over the AdditionalId list, and replacing the list through the
 * property discards it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<remarks/>
	[Serializable]
	[XmlRootAttribute("HCProf", IsNullable=false,ElementName="HCProf")]
	public class HCProf:IAdditionalIdCollectionParent
	{
		///<remarks/>
		[XmlElement(ElementName="Type", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

		///<remarks/>
		[XmlElement(ElementName="Name", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __Name;

		///<remarks/>
		[XmlElement(ElementName="Id", Form=XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public string __Id;

		///<remarks/>
		[XmlElement(ElementName="TypeId", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;

		///<remarks/>
		[XmlElement(ElementName="AdditionalId", Form=XmlSchemaForm.Qualified, Type=typeof(AdditionalId))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public AdditionalIdCollection __AdditionalIdCollection;

		[XmlIgnore]
		public AdditionalIdCollection AdditionalIdCollection
		{
			get { return __AdditionalIdCollection; }
			// Only this setter clears the cache. Writing __AdditionalIdCollection directly keeps a
			// previously created enumerator bound to the list it was made from.
			set { __AdditionalIdCollection = value; _additionalIdEnumerator = null; }
		}

		[XmlIgnore]
		public IEnumerator AdditionalIdEnumerator
		{
			// The enumerator is cached on first use and shared by all callers until the
			// collection is replaced.
			get
			{
				// A missing list gives null, so a caller that loops on MoveNext must test for null
				// first.
				if (__AdditionalIdCollection == null)
				{
					return null;
				}
				if (_additionalIdEnumerator == null)
				{
					// Created from whatever the list holds now. An add or remove afterwards makes
					// this enumerator throw InvalidOperationException on its next MoveNext.
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}

		/// <summary>
		/// Null means not yet created, or discarded by the property setter.
		/// </summary>
		private IEnumerator _additionalIdEnumerator;
	}
}
