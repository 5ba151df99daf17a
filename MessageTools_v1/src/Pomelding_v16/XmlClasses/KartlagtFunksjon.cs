/*
 * Maps one surveyed function: a coded function variable, an assessment score and a free-text note.
 * The coded variable is reached only through its public field, while the score and note also have
 * plain property accessors.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "KartlagtFunksjon", IsNullable = false)]
    public class KartlagtFunksjon
    {
        #region Xml Properties

        [XmlElement(Type = typeof(CV), ElementName = "Funksjonsvariabel", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CV __Funksjonsvariabel;

        /// <summary>
        /// The score is held as a string, while DataType "integer" makes XmlSerializer treat its
        /// text as an xs:integer value.
        /// </summary>
        [XmlElement(ElementName = "Vurdering", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "integer")]
        public string __Vurdering;

        [XmlElement(ElementName = "Merknad", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public string __Merknad;

        #endregion

        /// <summary>
        /// Returns and stores the raw string unchanged; nothing here parses or range-checks the
        /// score.
        /// </summary>
        [XmlIgnore]
        public string Vurdering
        {
            get { return __Vurdering; }
            set { __Vurdering = value; }
        }

        [XmlIgnore]
        public string Merknad
        {
            get { return __Merknad; }
            set { __Merknad = value; }
        }
    }
}
