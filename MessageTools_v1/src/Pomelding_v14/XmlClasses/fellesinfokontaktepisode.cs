/*
 * Maps the FellesinfoKontaktepisode element for XmlSerializer, grouping two coded values, two time
 * stamps and a free-text note. Only Merknad has a property; the Kith CV and TS fields are assigned
 * directly. Each of those fields, like the note, is left out of the XML when null because
 * IsNullable is false.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   /// <summary>
   /// Reached inside InfoKontaktepisode through its __FellesinfoKontaktepisode field, whose
   /// XmlElement attribute names the element there.
   /// </summary>
   [Serializable]
   [XmlRootAttribute(ElementName="FellesinfoKontaktepisode", IsNullable=false)]
   public class FellesinfoKontaktepisode
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Kontakttype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Kontakttype;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Konsultasjonsform", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Konsultasjonsform;
        /// <summary>
        /// Start and end are separate Kith TS objects, so either can be present without the other;
        /// this class does not relate the two.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="KontaktStartet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __KontaktStartet;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="KontaktAvsluttet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __KontaktAvsluttet;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;

      #region constructors
      public FellesinfoKontaktepisode() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property Merknad : string()
      /// <summary>
      /// XmlIgnore keeps this accessor out of the mapping, so the serializer maps only __Merknad to
      /// the Merknad element.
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
