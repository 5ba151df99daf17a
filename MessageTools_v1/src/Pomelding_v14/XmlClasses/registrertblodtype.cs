/*
 * Maps the RegistrertBlodtype element for XmlSerializer as two Kith CS values and a note. The CS
 * fields have no properties and are set directly. Any field left null is omitted because
 * IsNullable is false, so Blodtype and Rhesusgruppe can each appear without the other.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="RegistrertBlodtype", IsNullable=false)]
   public class RegistrertBlodtype
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Blodtype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Blodtype;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Rhesusgruppe", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Rhesusgruppe;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;

      #region constructors
      public RegistrertBlodtype() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property Merknad : string()
      /// <summary>
      /// The serializer ignores this property and writes the note only through __Merknad, so both
      /// refer to one value.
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
