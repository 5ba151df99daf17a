/*
 * Maps the InnholdKonsultasjon element for XmlSerializer as a Kith CS value plus a free-text note.
 * Only the note has a property, so __TypeInnholdKonsultasjon is assigned through its field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="InnholdKonsultasjon", IsNullable=false)]
   public class InnholdKonsultasjon
   {
        /// <summary>
        /// Kan bestå av en kode opp mot standard liste, tekst eller begge deler
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="TypeInnholdKonsultasjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeInnholdKonsultasjon;
        /// <summary>
        /// Null omits the Merknad element because IsNullable is false; the property below reads and
        /// writes this same field.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;

      #region constructors
      public InnholdKonsultasjon() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property Merknad : string()
      /// <summary>
      /// XmlIgnore keeps the serializer from mapping this property onto the Merknad element a
      /// second time.
      /// </summary>
      [XmlIgnoreAttribute()]
      public string Merknad
      {
         get { return this.__Merknad; }
         set { this.__Merknad = value; }
      }
      #endregion property Merknad : string()
      #endregion properties

   }
}
