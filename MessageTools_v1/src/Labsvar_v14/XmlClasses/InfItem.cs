/*
 * InfItem element combining an Observation, a CS-typed Type and three TS timestamps:
 * StartDateTime, EndDateTime and OrgDate. Every child is optional on write, because each one is
 * left out when its field is null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="InfItem", IsNullable=false)]
    [System.SerializableAttribute()]
    public class InfItem {
    
        /// <summary>
        /// Nested Observation element; its own Description, Comment and CodedDescr children are
        /// serialized inside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Observation), ElementName="Observation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Observation __Observation;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Type;
        
        /// <summary>
        /// The timestamps are TS strings, so nothing here parses them or checks that StartDateTime
        /// comes before EndDateTime.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TS), ElementName="StartDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __StartDateTime;
        
        /// <summary>
        /// Can be set without StartDateTime, or the other way round; each is written only when its
        /// field is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TS), ElementName="EndDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __EndDateTime;
        
        /// <summary>
        /// OrgDate is a third independent TS, serialized by the same rules as the two above.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TS), ElementName="OrgDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __OrgDate;
    }
}
