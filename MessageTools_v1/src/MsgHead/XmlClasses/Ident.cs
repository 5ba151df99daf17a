/*
 * Pairs an identifier string with a CV code that says what kind of identifier it is;
 * HealthcareProfessional serializes these as its repeated Ident elements and hands out new ones
 * through CreateIdent. The properties only mirror the serialized fields, and IsNullable = false
 * means a null Id or TypeId is left out of the XML.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    [Serializable]
    [XmlType(TypeName = "Ident")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class Ident : IIdent
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Id", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        public string __Id;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CV), ElementName = "TypeId", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        public CV __TypeId;

        [XmlIgnore]
        public string Id
        {
            set
            {
                this.__Id = value;
            }
            get
            {
                return this.__Id;
            }
        }

        [XmlIgnore]
        public CV TypeId
        {
            set
            {
                this.__TypeId = value;
            }
            get
            {
                return this.__TypeId;
            }
        }
    }
}
