/*
 * Holds one measure description for XML serialization and exposes it through
 * ITiltaksbeskrivelseParent, so shared code can read or replace it.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "IverksatteTiltak", IsNullable = false)]
    public class IverksatteTiltak : ITiltaksbeskrivelseParent
    {
        #region Xml Properties

        /// <summary>
        /// Only a single Tiltaksbeskrivelse is mapped. With IsNullable false, a null value makes
        /// the serializer omit the element.
        /// </summary>
        [XmlElement(Type = typeof(Tiltaksbeskrivelse), ElementName = "Tiltaksbeskrivelse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public Tiltaksbeskrivelse __Tiltaksbeskrivelse;

        #endregion

        #region ITiltaksbeskrivelseParent Members

        /// <summary>
        /// Direct pass-through to the serialized field, with no conversion.
        /// </summary>
        [XmlIgnore]
        public Tiltaksbeskrivelse Tiltaksbeskrivelse
        {
            get { return __Tiltaksbeskrivelse; }
            set { __Tiltaksbeskrivelse = value; }
        }

        #endregion

    }
}
