/*
 * Maps one ResultItem XML element whose ten children are all single, optional public fields. The
 * class has no properties, enumerators or checks, so whatever the caller assigns is written as is,
 * and fields left null are left out because IsNullable is false on each.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml.Schema;

    using System.ComponentModel;


    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ResultItem", IsNullable=false)]
    public class ResultItem {

        /// <summary>
        /// TextResult, Interval, NumResult and DateResult are separate fields. Nothing in the class
        /// stops more than one of them from being set, and each non-null one is written as its own
        /// element.
        /// </summary>
        [XmlElement(typeof(TextResult), ElementName="TextResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TextResult __TextResult;
        
        [XmlElement(typeof(Interval), ElementName="Interval", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Interval __Interval;
        
        [XmlElement(typeof(NumResult), ElementName="NumResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NumResult __NumResult;
        
        [XmlElement(typeof(DateResult), ElementName="DateResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateResult __DateResult;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ServType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="InvDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __InvDate;
        
        /// <summary>
        /// Typed explicitly as string with no DataType, so the text is written as plain element
        /// content, and a null comment produces no Comment element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Comment;
        
        [XmlElement(typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="DevResultInd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __DevResultInd;
        
        /// <summary>
        /// ClinInv and DiagComment are nested objects serialized through their own mappings.
        /// XmlSerializer keeps no references, so an instance shared by two ResultItem objects is
        /// written out in full under each.
        /// </summary>
        [XmlElement(typeof(ClinInv), ElementName="ClinInv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ClinInv __ClinInv;
        
        [XmlElement(typeof(DiagComment), ElementName="DiagComment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DiagComment __DiagComment;
    }
}
