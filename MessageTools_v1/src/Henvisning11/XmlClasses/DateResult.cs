/*
 * Wraps a single TS value as the DateResultValue element so that a date result can sit in
 * ResultItem beside the other result forms. If the field is null, the wrapper serializes as an
 * empty element.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("DateResult", Namespace="", IsNullable=false)]
    [Serializable()]
    public class DateResult {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("DateResultValue", typeof(TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateResultValue;
    }
}
