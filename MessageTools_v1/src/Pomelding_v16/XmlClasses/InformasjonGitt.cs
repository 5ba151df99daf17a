/*
 * Maps a record of information given to someone: its type, a description, whether it was oral, the
 * date, the recipient and the giver. The recipient and giver are exposed through IPerson and
 * IHealthcareProfessional. Their setters turn other implementations into the concrete serializable
 * types. Value-typed elements use XmlSerializer's Specified convention, where a matching bool
 * field controls whether an optional element is written. The property setters switch that flag on,
 * while assigning the raw fields directly does not.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InformasjonGitt", IsNullable = false)]
    public class InformasjonGitt : IPersonParent, IHealthcareProfessionalParent
    {
        #region Xml Properties

        [XmlElement(Type = typeof(CV), ElementName = "TypeInformasjon", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CV __TypeInformasjon;

        [XmlElement(ElementName = "BeskrivelseInformasjon", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public string __BeskrivelseInformasjon;

        [XmlElement(ElementName = "MuntligInformasjon", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "boolean")]
        public bool __MuntligInformasjon;

        /// <summary>
        /// XmlSerializer pairs this with __MuntligInformasjon by name. While it is false, the
        /// element is left out even when the bool holds true.
        /// </summary>
        [XmlIgnore]
        public bool __MuntligInformasjonSpecified;

        [XmlElement(Type = typeof(Person), ElementName = "InformasjonGittTil", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public Person __InformasjonGittTil;

        /// <summary>
        /// DataType "date" makes the serializer write only the calendar date, so any time-of-day
        /// part is dropped on output.
        /// </summary>
        [XmlElement(ElementName = "InformasjonGittDato", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __InformasjonGittDato;

        [XmlIgnore]
        public bool __InformasjonGittDatoSpecified;

        [XmlElement(Type = typeof(HealthcareProfessional), ElementName = "InformasjonGittAv", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public HealthcareProfessional __InformasjonGittAv;

        #endregion

        [XmlIgnore]
        public IPerson Person
        {
            get { return __InformasjonGittTil; }
            set
            {
                // A Person instance or null is stored as is. The as-cast cannot fail for either
                // case.
                if (value is Person || value == null)
                {
                    __InformasjonGittTil = value as Person;
                }
                else
                {
                    // Any other IPerson must also implement IConvertToType, or this cast throws
                    // InvalidCastException. The converted Person is what is serialized.
                    __InformasjonGittTil = ((IConvertToType)value).ConvertToType<Person>();
                }
            }
        }

        /// <summary>
        /// Returns the concrete type this class can serialize, so callers can build a recipient
        /// that the Person setter stores without conversion.
        /// </summary>
        public IPerson CreatePerson()
        {
            return new Person();
        }

        [XmlIgnore]
        public IHealthcareProfessional HealthcareProfessional
        {
            get { return __InformasjonGittAv; }
            set
            {
                // Same rule as the Person setter: a concrete HealthcareProfessional or null is
                // stored directly, and anything else goes through IConvertToType.
                if (value is HealthcareProfessional || value == null)
                {
                    __InformasjonGittAv = value as HealthcareProfessional;
                }
                else
                {
                    __InformasjonGittAv = ((IConvertToType)value).ConvertToType<HealthcareProfessional>();
                }
            }
        }

        public IHealthcareProfessional CreateHealthcareProfessional()
        {
            return new HealthcareProfessional();
        }

        [XmlIgnore]
        public string BeskrivelseInformasjon
        {
            get { return __BeskrivelseInformasjon; }
            set { __BeskrivelseInformasjon = value; }
        }

        [XmlIgnore]
        public bool MuntligInformasjon
        {
            get { return __MuntligInformasjon; }
            set
            {
                // Setting the flag here is what makes an assigned value appear in the output.
                // Writing only the field leaves the element omitted.
                __MuntligInformasjon = value;
                __MuntligInformasjonSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime InformasjonGittDato
        {
            get { return __InformasjonGittDato; }
            set
            {
                __InformasjonGittDato = value;
                __InformasjonGittDatoSpecified = true;
            }
        }

        /// <summary>
        /// Converts between the stored local time and UTC. A stored value of Unspecified kind is
        /// treated as local by ToUniversalTime.
        /// </summary>
        [XmlIgnore]
        public DateTime InformasjonGittDatoUtc
        {
            get { return __InformasjonGittDato.ToUniversalTime(); }
            set
            {
                // Stores local time. For example, in UTC+1, assigning 23:30 UTC on the 1st stores
                // 00:30 on the 2nd, and because only the date is serialized, the 2nd is written.
                __InformasjonGittDato = value.ToLocalTime();
                __InformasjonGittDatoSpecified = true;
            }

        }

        public InformasjonGitt()
        {
            // Starts the date at the current local time, but the Specified flag stays false. A new
            // instance therefore writes no date until a setter is used or deserialization sets the
            // flag.
            __InformasjonGittDato = System.DateTime.Now;
        }
    }
}
