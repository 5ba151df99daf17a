/*
 * Describes a contact person for XML serialization: two free-text fields, a nested Person from the
 * Felleskomponent1 namespace and a note. Null fields are left out of the output, and the nested
 * Person is written with its own field mappings inside the Referanseperson element.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("ContactPerson", Namespace="", IsNullable=false)]
    [Serializable()]
    public class ContactPerson {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("OccupationRole", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __OccupationRole;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("WorkingPlace", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __WorkingPlace;
        
        /// <summary>
        /// ParorendeForesatt uses the same type under the same element name, so both classes emit
        /// the same Person shape and a Person object fits either one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Referanseperson", typeof(Person), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __Referanseperson;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Merknad", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Merknad;
    }
}
