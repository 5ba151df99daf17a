/*
 * Describes one sent document as XmlSerializer fields: a coded Opplysning and TypeMottaker, an
 * optional yes/no answer, an optional date and two strings. XmlIgnore properties front the fields.
 * Coded values are created on first read, and the JaNei and date setters raise their Specified
 * flags so those elements are written.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[Serializable()]
	[XmlRoot(ElementName="SendtDokument", IsNullable=false)] 
	public class SendtDokument
	{
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Opplysning", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Opplysning;
		[XmlElement(ElementName="JaNei", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __JaNei;
		/// <summary>
		/// Paired by name with __JaNei; XmlSerializer writes JaNei only when this is true and sets
		/// it on reading when the element was present.
		/// </summary>
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __JaNeiSpecified;
		[XmlElement(ElementName="DatoSendt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public System.DateTime __DatoSendt;
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __DatoSendtSpecified;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeMottaker", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeMottaker;
		[XmlElement(ElementName="NavnMottaker", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __NavnMottaker;
		[XmlElement(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __Merknad;
		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Opplysning
		{
			get
			{
				// Reading creates an empty CV, and the now non-null field is serialized as an
				// Opplysning element.
				if (__Opplysning == null)
				{
					__Opplysning = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __Opplysning;
			}
			set
			{
				__Opplysning = value;
			}
		}

        [XmlIgnore]
        public bool JaNei
        {
            get
            {
                return __JaNei;
            }
            set
            {
                __JaNei = value;
                __JaNeiSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime DatoSendt
        {
            get
            {
                return __DatoSendt;
            }
            set
            {
                __DatoSendt = value;
                __DatoSendtSpecified = true;
            }
        }

		[XmlIgnore]
		public DateTime DatoSendtUtc
		{
			get
			{
				// Converts a copy to UTC, reading Local or Unspecified values as local time.
				return __DatoSendt.ToUniversalTime();
			}
			set
			{
				// ToLocalTime reads an Unspecified value as UTC. Because DataType date keeps only
				// the day, 00:30 UTC in a zone at UTC-1 is stored as 23:30 the day before, and
				// that earlier day is written.
				__DatoSendt = value.ToLocalTime();
				__DatoSendtSpecified = true;
			}
		}

		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeMottaker
		{
			get
			{
				if (__TypeMottaker == null)
				{
					// Same lazy creation as Opplysning, so reading TypeMottaker alone adds an
					// empty element to the output.
					__TypeMottaker = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __TypeMottaker;
			}
			set
			{
				__TypeMottaker = value;
			}
		}

        [XmlIgnore]
        public string NavnMottaker
        {
            get
            {
                return __NavnMottaker;
            }
            set
            {
                __NavnMottaker = value;
            }
        }

        [XmlIgnore]
        public string Merknad
        {
            get
            {
                return __Merknad;
            }
            set
            {
                __Merknad = value;
            }
        }

		public SendtDokument() {
			// Only the value is preset to the current local time; __DatoSendtSpecified stays
			// false, so no DatoSendt is written until a setter runs.
			__DatoSendt = DateTime.Now;
		}

}
}

#pragma warning restore 1591
