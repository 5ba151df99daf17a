/*
 * Holds two free-text fields, a nested ContactPerson and a note for XML serialization. Null string
 * fields are omitted instead of being written as empty elements.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("PatRelInst", Namespace="", IsNullable=false)]
    [Serializable()]
    public class PatRelInst {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("NameInst", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __NameInst;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("RoleInst", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __RoleInst;
        
        /// <summary>
        /// The nested ContactPerson is written with its own mappings, including its Person, inside
        /// this element. Leaving it null drops the whole contact block from the output.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ContactPerson", typeof(ContactPerson), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public ContactPerson __ContactPerson;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Merknad", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Merknad;
    }
}
