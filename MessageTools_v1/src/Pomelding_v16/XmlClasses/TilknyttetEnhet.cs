/*
 * Represents a linked unit for XML, with an Organisation written as Kontaktenhet and an optional
 * Merknad string. OrganisationChild lets IOrganisationParent callers pass any IOrganisation, and
 * stores it as the Organisation type the field requires.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("TilknyttetEnhet", IsNullable=false)]
    public class TilknyttetEnhet : IOrganisationParent
    {
        [System.Xml.Serialization.XmlElementAttribute(typeof(Organisation), ElementName="Kontaktenhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Organisation __Kontaktenhet;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public System.String __Merknad;

        [XmlIgnore]
        public IOrganisation OrganisationChild
        {
            get { return __Kontaktenhet; }
            set 
            {
                // An Organisation or null is stored as given; any other IOrganisation is converted
                // through IConvertToType, and a value without that interface makes the cast throw
                // InvalidCastException.
                if (value is Organisation || value == null)
                    __Kontaktenhet = value as Organisation;
                else
                    __Kontaktenhet = ((IConvertToType) value).ConvertToType<Organisation>();
            }
        }

        /// <summary>
        /// Returns a new Organisation that is not attached here; it must be assigned through
        /// OrganisationChild to be stored.
        /// </summary>
        public IOrganisation CreateOrganisation()
        {
            return new Organisation();
        }

    }
}
