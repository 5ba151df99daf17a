/*
 * Maps one assessed function of the patient to XML through XmlSerializer: a coded function
 * variable, an assessment value and a free-text remark. The serializer reads and writes only the
 * public double-underscore fields. The XmlIgnore properties read and write those same fields, so
 * both routes share one state.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{
	/// <summary>
	/// Element som strukturerer opplysninger om pasientens funksjonsstatus knyttet til pasienens kartlagt tilstand/kartlagte funksjon. For eksempel hvordan han ivaretar egenomsorg/hygiene, ernæringsstatus, urinkontinens g
	/// </summary>
	[Serializable()]
	[XmlRoot("KartlagtFunksjon", IsNullable=false)]
	public class KartlagtFunksjon
	{
		#region Variables
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Funksjonsvariabel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Funksjonsvariabel;
		/// <summary>
		/// The value is held as a string although the element is typed xs:integer, so the code
		/// makes no numeric check of its own. Because IsNullable is false, a null value leaves the
		/// element out.
		/// </summary>
		[XmlElement(ElementName="Vurdering", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Vurdering;
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Merknad;
		#endregion Variables

		#region Properties
		[XmlIgnore]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Funksjonsvariabel
		{
			get
			{
				// Reading this property creates an empty CV when none is set. A read alone
				// therefore makes an empty Funksjonsvariabel element appear in later output;
				// assign null to drop it again.
				if (__Funksjonsvariabel == null)
					__Funksjonsvariabel = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				return __Funksjonsvariabel;
			}
			set { __Funksjonsvariabel = value; }
		}
		[XmlIgnore]
		public string Vurdering
		{
			get { return __Vurdering; }
			set { __Vurdering = value; }
		}
		[XmlIgnore]
		public string Merknad
		{
			get { return __Merknad; }
			set { __Merknad = value; }
		}
		#endregion Properties
	}
}
