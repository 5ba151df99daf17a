/*
 * Groups one result entry for XML serialization: four nested result forms (text, interval, date
 * and numeric), a coded service type, a TS date, a comment, a coded indicator and a nested
 * ClinInv. Each field is a reference type and is written only when not null, so callers choose
 * which result forms appear by which fields they fill, and nothing here limits the entry to one
 * form.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("ResultItem", Namespace="", IsNullable=false)]
    [Serializable()]
    public class ResultItem {
        
        /// <summary>
        /// TextResult wraps Result, so a text result is written at several levels: TextResult, then
        /// Result, then its heading, text and code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("TextResult", typeof(TextResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public TextResult __TextResult;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Interval", typeof(Interval), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Interval __Interval;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("DateResult", typeof(DateResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public DateResult __DateResult;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("NumResult", typeof(NumResult), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public NumResult __NumResult;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ServType", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;
        
        /// <summary>
        /// InvDate and DateResult both carry TS values but in different places. InvDate sits
        /// directly in this element, while DateResult wraps its TS one level further down.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("InvDate", typeof(TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __InvDate;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Comment", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Comment;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("DevResultInd", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __DevResultInd;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ClinInv", typeof(ClinInv), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public ClinInv __ClinInv;
    }
}
