/*
 * Holds a numeric result as a PQ value, together with an ArithmeticComp code, in a NumResult
 * element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "NumResult", IsNullable = false)]
    public class NumResult
    {
        /// <summary>
        /// ArithmeticComp is an element separate from the value. The class neither applies it to
        /// NumResultValue nor requires it, so when the field is null a plain value is written
        /// without ArithmeticComp.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ArithmeticComp", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ArithmeticComp;

        [System.Xml.Serialization.XmlElementAttribute("NumResultValue", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __NumResultValue;
    }
}
