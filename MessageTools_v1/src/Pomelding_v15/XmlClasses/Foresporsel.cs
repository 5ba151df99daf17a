/*
 * Maps the Foresporsel XML element onto public fields that XmlSerializer reads and writes, with
 * XmlIgnore properties over them for code to use. Coded values are created on first read. Each
 * optional date has a Specified flag that its setters raise. The Utc properties convert between
 * the stored local value and UTC.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[Serializable()]
	[XmlRoot(ElementName="Foresporsel", IsNullable=false)] 
	public class Foresporsel
	{
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeForesp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeForesp;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Formål", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Formål;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Hastegrad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Hastegrad;
		[XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="TypeJournalinfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TypeJournalinfo;
		[XmlElement(ElementName="Sporsmal", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __Sporsmal;
		[XmlElement(ElementName="Begrunnelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __Begrunnelse;
		/// <summary>
		/// DataType date writes only the calendar day, so the time of day held here is dropped on
		/// output.
		/// </summary>
		[XmlElement(ElementName="FraDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public System.DateTime __FraDato;
		/// <summary>
		/// XmlSerializer pairs this flag with __FraDato by name: the element is written only while
		/// it is true, and the flag is set when a read finds the element.
		/// </summary>
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __FraDatoSpecified;
		[XmlElement(ElementName="TilDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public System.DateTime __TilDato;
		[XmlIgnore]  [EditorBrowsable(EditorBrowsableState.Advanced)]
public bool __TilDatoSpecified;
		[XmlElement(ElementName="RefDokIdForesp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
public string __RefDokIdForesp;
		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeForesp
		{
			get
			{
				// Reading the property creates an empty CV, and a non-null field is serialized, so
				// a mere read adds an empty TypeForesp element to the output.
				if (__TypeForesp == null)
				{
					__TypeForesp = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __TypeForesp;
			}
			set
			{
				__TypeForesp = value;
			}
		}

		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV Formål
		{
			get
			{
				// Same lazy rule as TypeForesp; setting null drops the element until the next read
				// recreates it.
				if (__Formål == null)
				{
					__Formål = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __Formål;
			}
			set
			{
				__Formål = value;
			}
		}

		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Hastegrad
		{
			get
			{
				// Built on demand like the CV properties, so reading Hastegrad is enough to make
				// an empty CS element appear in the output.
				if (__Hastegrad == null)
				{
					__Hastegrad = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
				}
				return __Hastegrad;
			}
			set
			{
				__Hastegrad = value;
			}
		}

		[XmlIgnore]
public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV TypeJournalinfo
		{
			get
			{
				if (__TypeJournalinfo == null)
				{
					__TypeJournalinfo = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
				}
				return __TypeJournalinfo;
			}
			set
			{
				__TypeJournalinfo = value;
			}
		}

        [XmlIgnore]
        public string Sporsmal
        {
            get
            {
                return __Sporsmal;
            }
            set
            {
                __Sporsmal = value;
            }
        }

        [XmlIgnore]
        public string Begrunnelse
        {
            get
            {
                return __Begrunnelse;
            }
            set
            {
                __Begrunnelse = value;
            }
        }

        [XmlIgnore]
        public DateTime FraDato
        {
            get
            {
                return __FraDato;
            }
            set
            {
                __FraDato = value;
                // Marks the date as present even when the assigned value equals the constructor's
                // default, so FraDato is then serialized.
                __FraDatoSpecified = true;
            }
        }

		[XmlIgnore]
		public DateTime FraDatoUtc
		{
			get
			{
				// ToUniversalTime treats a Local or Unspecified value as local time; the getter
				// returns a converted copy and leaves the stored value as it is.
				return __FraDato.ToUniversalTime();
			}
			set
			{
				// ToLocalTime treats an Unspecified input as UTC. Since only the date is
				// serialized, the conversion can move the day: in a zone at UTC+1, 23:30 UTC
				// becomes 00:30 local, and the next day is written.
				__FraDato = value.ToLocalTime();
				__FraDatoSpecified = true;
			}
		}

        [XmlIgnore]
        public DateTime TilDato
        {
            get
            {
                return __TilDato;
            }
            set
            {
                __TilDato = value;
                __TilDatoSpecified = true;
            }
        }

		[XmlIgnore]
		public DateTime TilDatoUtc
		{
			get
			{
				return __TilDato.ToUniversalTime();
			}
			set
			{
				// Raises the flag like the TilDato setter, so a date given in UTC is serialized as
				// its local calendar day.
				__TilDato = value.ToLocalTime();
				__TilDatoSpecified = true;
			}
		}

        [XmlIgnore]
        public string RefDokIdForesp
        {
            get
            {
                return __RefDokIdForesp;
            }
            set
            {
                __RefDokIdForesp = value;
            }
        }

		/// <summary>
		/// DateTime.Now leaves both dates at the current local time, yet the Specified flags stay
		/// false, so a fresh instance writes neither date.
		/// </summary>
		public Foresporsel() {
			__FraDato = DateTime.Now;
			__TilDato = DateTime.Now;
		}

}
}

#pragma warning restore 1591
