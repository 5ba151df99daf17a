/*
 * Maps the Dept XML element onto public fields filled by XmlSerializer, including AdditionalId
 * elements repeated directly under Dept. XmlIgnore properties wrap the list and the name without
 * adding elements. AdditionalIdEnumerator hands out one cached enumerator over the list, and the
 * AdditionalIdCollection setter throws it away so that the next read starts on the new list.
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
	[XmlRootAttribute("Dept", IsNullable=false,ElementName="Dept")]
	public class Dept:IAdditionalIdCollectionParent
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
			// Clearing the cache here is what ties the enumerator to the current list. Assigning
			// __AdditionalIdCollection directly skips this step, and a cached enumerator keeps
			// walking the old list.
			set { __AdditionalIdCollection = value; _additionalIdEnumerator = null; }
		}

		[XmlIgnore]
		public IEnumerator AdditionalIdEnumerator
		{
			// The enumerator is created once and cached, so every caller shares its position.
			// Replacing the collection starts a new one.
			get
			{
				// A null list yields null, not an empty enumerator, so callers must check before
				// calling MoveNext.
				if (__AdditionalIdCollection == null)
				{
					return null;
				}
				if (_additionalIdEnumerator == null)
				{
					// ArrayList enumerators are invalidated when the list changes, so adding an
					// item after this point makes the next MoveNext throw
					// InvalidOperationException.
					_additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
				}
				return _additionalIdEnumerator;
			}
		}

		private IEnumerator _additionalIdEnumerator;

		/// <summary>
		/// A plain pass-through to __Name, with no check. Null is stored as given.
		/// </summary>
		[XmlIgnore]
		public string Name
		{
			get { return __Name; }
			set { __Name = value; }
		}
	}
}
