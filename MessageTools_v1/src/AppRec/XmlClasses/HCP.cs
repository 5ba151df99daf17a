/*
 * Maps the HCP element onto four nested objects: Inst, HCProf, a MedSpeciality CV and an Address.
 * XmlSerializer fills each one and leaves it null when its element is absent, since nothing here
 * gives them a default.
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
	[XmlRootAttribute("HCP", IsNullable=false,ElementName="HCP")]
	public class HCP
	{
		///<remarks/>
		[XmlElement(ElementName="Inst", Form=XmlSchemaForm.Qualified, Type=typeof(Inst))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Inst __Inst;

		///<remarks/>
		[XmlElement(ElementName="HCProf", Form=XmlSchemaForm.Qualified, Type=typeof(HCProf))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public HCProf __HCProf;

		///<remarks/>
		[XmlElement(ElementName="MedSpeciality", Form=XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MedSpeciality;

		///<remarks/>
		[XmlElement(ElementName="Address", Form=XmlSchemaForm.Qualified, Type=typeof(Address))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Address __Address;

		/// <summary>
		/// XmlIgnore keeps this field out of the XML. Nothing in this class assigns or resets it,
		/// so it holds whatever enumerator a caller stores, even after __Address changes.
		/// </summary>
		[XmlIgnore]
		public IEnumerator enumTele;
	}
}
