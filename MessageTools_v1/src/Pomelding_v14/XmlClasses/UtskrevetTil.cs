/*
 * Maps the UtskrevetTil XML element for XmlSerializer. The serializer reads and writes the public
 * double-underscore fields. The Merknad property is ignored by the serializer and only gives code
 * a plain accessor over its field. UtTil has no property, so callers set __UtTil directly.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="UtskrevetTil", IsNullable=false)]
   public class UtskrevetTil
   {
        /// <summary>
        /// Left null, the UtTil element is omitted rather than written as nil, because IsNullable
        /// is false.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="UtTil", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __UtTil;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;

      #region constructors
      public UtskrevetTil() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property Merknad : string()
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
