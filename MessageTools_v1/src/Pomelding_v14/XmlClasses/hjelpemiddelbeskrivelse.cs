/*
 * Describes one ordered item as a Hjelpemiddelbeskrivelse element for XmlSerializer, made of a
 * sequence number, a coded catalogue entry and a text name. The public double-underscore fields
 * are serialized. The two string properties are ignored by the serializer and simply front their
 * fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   /// <summary>
   /// Beskrivelse av et spesifikt hjelpemiddel som er bestilt
   /// </summary>
   [Serializable]
   [XmlRootAttribute(ElementName="Hjelpemiddelbeskrivelse", IsNullable=false)]
   public class Hjelpemiddelbeskrivelse
   {
        /// <summary>
        /// xs:integer is mapped to a string field here, so the number travels as text and callers
        /// convert it to and from a numeric type themselves.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Sekvensnummer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string __Sekvensnummer;
        /// <summary>
        /// kode fra hjelpemiddelkatalogen (RI-HELP)
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="HjelpemiddelkodeRTV", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __HjelpemiddelkodeRTV;
        /// <summary>
        /// Null omits the BetegnelseHjelpemiddel element because IsNullable is false.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BetegnelseHjelpemiddel", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __BetegnelseHjelpemiddel;

      #region constructors
      public Hjelpemiddelbeskrivelse() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property Sekvensnummer : string()
      /// <summary>
      /// The property accepts any string and passes it unchanged to __Sekvensnummer.
      /// </summary>
      [XmlIgnoreAttribute()]
      public string Sekvensnummer
      {
         get { return this.__Sekvensnummer; }
         set { this.__Sekvensnummer = value; }
      }
      #endregion property Sekvensnummer : string()

      #region property BetegnelseHjelpemiddel : string()
      [XmlIgnoreAttribute()]
      public string BetegnelseHjelpemiddel
      {
         get { return this.__BetegnelseHjelpemiddel; }
         set { this.__BetegnelseHjelpemiddel = value; }
      }
      #endregion property BetegnelseHjelpemiddel : string()
      #endregion properties

   }
}
