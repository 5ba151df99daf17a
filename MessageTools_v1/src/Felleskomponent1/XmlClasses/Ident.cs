/*
 * Defines one identifier entry of the felleskomponent1 schema: an Id string and a coded TypeId,
 * serialized as qualified elements, with XmlIgnore properties giving plain read and write access
 * for IIdent.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses
{
    #region Ident_Kithfellesomponent1_v1_5_23_Kith_v3_1_30
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Ident", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
    public class Ident : IIdent
    {
        /// <summary>
        /// Null fields are left out of the output because IsNullable is false;
        /// HealthcareProfessional writes a list of these as repeated Ident elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;

        /// <summary>
        /// TypeId is a CV coded value and, like Id, is written in the felleskomponent1 namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Namespace = "http://www.kith.no/xmlstds/felleskomponent1")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __TypeId;



        #region Implementation Interface IIdent

        [XmlIgnore]
        public string Id
        {
            get { return __Id; }
            set { __Id = value; }
        }

        [XmlIgnore]
        public CV TypeId
        {
            get { return __TypeId; }
            set { __TypeId = value; }
        }

        #endregion Implementation Interface IIdent
    }
    #endregion Ident_Kithfellesomponent1_v1_5_23_Kith_v3_1_30
}
