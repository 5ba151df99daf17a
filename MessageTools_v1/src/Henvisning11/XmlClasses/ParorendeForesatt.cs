/*
 * Describes a related person for XML serialization: two coded fields of the CS type, a nested
 * Person and a free-text note. It imports both the Kith and Felleskomponent1 namespaces because
 * the coded fields and the Person come from different namespaces.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("ParorendeForesatt", Namespace="", IsNullable=false)]
    [Serializable()]
    public class ParorendeForesatt {
        
        /// <summary>
        /// Slektskap and Omsorgsfunksjon share the CS type and differ only in element name, so a
        /// value assigned to the wrong field still serializes without error.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Slektskap", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Slektskap;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Omsorgsfunksjon", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Omsorgsfunksjon;
        
        /// <summary>
        /// Uses the same type and element name as in ContactPerson, so a Person built for one class
        /// can be assigned to the other.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Referanseperson", typeof(Person), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Person __Referanseperson;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Merknad", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Merknad;
    }
}
