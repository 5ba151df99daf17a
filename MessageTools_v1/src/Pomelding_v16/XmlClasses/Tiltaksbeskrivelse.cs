/*
 * Describes one measure for XmlSerializer: public double-underscore fields hold the data written
 * as child elements, and XmlIgnore properties and enumerator accessors wrap them. The code,
 * keyword and GjennomforingAvTiltak collections are walked through CollectionHelper.GetEnumerator
 * with private cached enumerators, and the keyword list is replaced through CollectionHelper.Copy.
 * The evaluation date follows the Specified pattern: it is written only after one of its setters
 * has run, whatever time the constructor placed in it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[System.Xml.Serialization.XmlRootAttribute("Tiltaksbeskrivelse", IsNullable=false)]
	public class Tiltaksbeskrivelse : IStikkordCollectionParent
	{
		[System.Xml.Serialization.XmlElementAttribute(typeof(CV), ElementName="IntervensjonTiltakKode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public CVCollection __IntervensjonTiltakKodeCollection;

		[System.Xml.Serialization.XmlElementAttribute(ElementName="IntervensjonTiltakBeskrivelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		public string __IntervensjonTiltakBeskrivelse;

		[System.Xml.Serialization.XmlElementAttribute(typeof(CS), ElementName="KategoriHelsepersonell", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public CS __KategoriHelsepersonell;

		/// <summary>
		/// Items are plain strings, each written as its own Stikkord element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName="Stikkord", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		public StikkordCollection __StikkordCollection;

		/// <summary>
		/// DataType date writes only the calendar date, so the time of day is lost on output.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="EvalueringTidspunkt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")] 
		public System.DateTime __EvalueringTidspunkt;
		/// <summary>
		/// XmlSerializer pairs this flag with __EvalueringTidspunkt by name: while it is false the
		/// date is left out on write, and the serializer sets it true when it reads the element.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute]
		public bool __EvalueringTidspunktSpecified;

		[System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")] 
		public string __Merknad;

		[System.Xml.Serialization.XmlElementAttribute(typeof(GjennomforingAvTiltak), ElementName="GjennomforingAvTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public GjennomforingAvTiltakCollection __GjennomforingAvTiltakCollection;

		[System.Xml.Serialization.XmlElementAttribute(typeof(PlanlagtGjennomforingTiltak), ElementName="PlanlagtGjennomforingTiltak", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)] 
		public PlanlagtGjennomforingTiltak __PlanlagtGjennomforingTiltak;

        private IEnumerator _intervensjonTiltakKodeEnum;
        private IEnumerator _gjennomforingAvTiltakEnum;
        private IEnumerator _stikkordEnum;
        public IEnumerator IntervensjonTiltakKodeEnum
        {
            get { return CollectionHelper.GetEnumerator(__IntervensjonTiltakKodeCollection, ref _intervensjonTiltakKodeEnum); }
        }

        public IEnumerator GjennomforingAvTiltakEnum
        {
            get { return CollectionHelper.GetEnumerator(__GjennomforingAvTiltakCollection, ref _gjennomforingAvTiltakEnum); }
        }

        [XmlIgnore]
        public IEnumerator StikkordEnum  
        {
            get { return CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum); }
            // Replaces the cached enumerator directly and leaves the collection untouched.
            set { _stikkordEnum = value; }
        }

        [XmlIgnore]
        public ArrayList StikkordCollection
        {
            get
            {
                return __StikkordCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __StikkordCollection);
            }
        }

        [XmlIgnore]
        public string IntervensjonTiltakBeskrivelse
        {
            get { return __IntervensjonTiltakBeskrivelse; }
            set { __IntervensjonTiltakBeskrivelse = value; }
        }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EvalueringTidspunkt
		{
			get
			{
				return this.__EvalueringTidspunkt;
			}
			set
			{
				this.__EvalueringTidspunkt = value;
				// Setting the flag puts the date into the output; assigning __EvalueringTidspunkt
				// directly leaves the flag as it was.
				this.__EvalueringTidspunktSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.DateTime EvalueringTidspunktUtc
		{
			get
			{
				return this.__EvalueringTidspunkt.ToUniversalTime();
			}
			set
			{
				// Example: at UTC+01:00, 23:30 UTC is stored as 00:30 the next day, and because
				// only the date is serialized, the next day's date is written.
				this.__EvalueringTidspunkt = value.ToLocalTime();
				this.__EvalueringTidspunktSpecified = true;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string Merknad
		{
			get
			{
				return this.__Merknad;
			}
			set
			{
				this.__Merknad = value;
			}
		}

	    public Tiltaksbeskrivelse()
		{
			// Defaults to the current local time, but the Specified flag stays false, so a fresh
			// instance writes no EvalueringTidspunkt until a setter runs.
			this.__EvalueringTidspunkt = System.DateTime.Now;
		}
    }
}
