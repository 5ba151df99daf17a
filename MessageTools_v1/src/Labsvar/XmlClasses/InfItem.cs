/*
 * Models one InfItem element: an Observation, a CS Type, and three TS timestamps named
 * StartDateTime, EndDateTime and OrgDate. The Observation field brings in the description, comment
 * and coded description mapped by Observation. Reading an InfItem therefore builds a small tree of
 * objects in one pass.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfItem", IsNullable = false)]
    public class InfItem
    {
        /// <summary>
        /// A null Observation omits the element entirely, so an InfItem can carry only a type and
        /// dates.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Observation", typeof(Observation), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Observation __Observation;

        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        /// <summary>
        /// StartDateTime and EndDateTime are neither compared nor validated here, and each is
        /// independently optional.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        /// <summary>
        /// OrgDate is a third, separate timestamp, and this class places no rule linking it to the
        /// start and end pair.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OrgDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __OrgDate;
    }
}
