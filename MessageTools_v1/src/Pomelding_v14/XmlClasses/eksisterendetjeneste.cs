/*
 * Holds one existing service as an EksisterendeTjeneste element for XmlSerializer. Data lives in
 * the public double-underscore fields, which the serializer reads and writes; the properties carry
 * XmlIgnore and only front those fields. Each value-type field has a paired Specified flag that
 * decides whether its element is written at all. The property setters raise that flag, so a value
 * set through a property reaches the XML. A value put straight into a field is not written unless
 * its flag is also set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   /// <summary>
   /// The root name applies only when this type is serialized on its own; as a child, the
   /// containing field's XmlElement name is used.
   /// </summary>
   [Serializable]
   [XmlRootAttribute(ElementName="EksisterendeTjeneste", IsNullable=false)]
   public class EksisterendeTjeneste
   {
        /// <summary>
        /// No wrapper property exists for this coded value, so it is assigned through the field;
        /// null leaves the element out.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="IPLOStjenestetype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __IPLOStjenestetype;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BetegnelseTjeneste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __BetegnelseTjeneste;
        /// <summary>
        /// Written as xs:boolean text, true or false, only while __PrivatTjenesteSpecified is true.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PrivatTjeneste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __PrivatTjeneste;
        /// <summary>
        /// XmlSerializer treats a bool named after a member plus Specified as that member's
        /// presence flag: false omits PrivatTjeneste on write, and reading the element sets it to
        /// true.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __PrivatTjenesteSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="TjenestenLevertAv", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __TjenestenLevertAv;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="OpplysningerOmTjenesten", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __OpplysningerOmTjenesten;
        /// <summary>
        /// Written through xs:decimal with an invariant decimal point whatever the current culture,
        /// e.g. 2.5 is written as 2.5.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="AntallEnheter", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="decimal")]
        public decimal __AntallEnheter;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AntallEnheterSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Enhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Enhet;
        /// <summary>
        /// DataType date writes only the calendar part, so a time of day set here is dropped on
        /// write and comes back as midnight on read.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Startdato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __Startdato;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __StartdatoSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Sluttdato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __Sluttdato;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __SluttdatoSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;

      #region constructors
      /// <summary>
      /// Both dates start as the current local time rather than DateTime.MinValue, but their
      /// Specified flags stay false, so a fresh instance writes neither date until a setter or the
      /// flag marks it.
      /// </summary>
      public EksisterendeTjeneste() : base()
      {
         __Startdato = System.DateTime.Now;
         __Sluttdato = System.DateTime.Now;
      }
      #endregion constructors

      #region properties
      #region property BetegnelseTjeneste : string()
      [XmlIgnoreAttribute()]
      public string BetegnelseTjeneste
      {
         get { return this.__BetegnelseTjeneste; }
         set { this.__BetegnelseTjeneste = value; }
      }
      #endregion property BetegnelseTjeneste : string()

      #region property PrivatTjeneste : bool()
      /// <summary>
      /// Setting PrivatTjeneste, even to false, marks it present, so an explicit false is written
      /// as false instead of being left out.
      /// </summary>
      [XmlIgnoreAttribute()]
      public bool PrivatTjeneste
      {
         get { return this.__PrivatTjeneste; }
         set { this.__PrivatTjeneste = value; this.__PrivatTjenesteSpecified = true; }
      }
      #endregion property PrivatTjeneste : bool()

      #region property TjenestenLevertAv : string()
      [XmlIgnoreAttribute()]
      public string TjenestenLevertAv
      {
         get { return this.__TjenestenLevertAv; }
         set { this.__TjenestenLevertAv = value; }
      }
      #endregion property TjenestenLevertAv : string()

      #region property OpplysningerOmTjenesten : string()
      [XmlIgnoreAttribute()]
      public string OpplysningerOmTjenesten
      {
         get { return this.__OpplysningerOmTjenesten; }
         set { this.__OpplysningerOmTjenesten = value; }
      }
      #endregion property OpplysningerOmTjenesten : string()

      #region property AntallEnheter : decimal()
      [XmlIgnoreAttribute()]
      public decimal AntallEnheter
      {
         get { return this.__AntallEnheter; }
         // Assigning any value, including 0, sets __AntallEnheterSpecified, so the element is then
         // written.
         set { this.__AntallEnheter = value; this.__AntallEnheterSpecified = true; }
      }
      #endregion property AntallEnheter : decimal()

      #region property Enhet : string()
      [XmlIgnoreAttribute()]
      public string Enhet
      {
         get { return this.__Enhet; }
         set { this.__Enhet = value; }
      }
      #endregion property Enhet : string()

      #region property Startdato : System.DateTime()
      /// <summary>
      /// Before any set, the getter returns the constructor's current-time default; check
      /// __StartdatoSpecified to tell a real start date from that default.
      /// </summary>
      [XmlIgnoreAttribute()]
      public System.DateTime Startdato
      {
         get { return this.__Startdato; }
         set { this.__Startdato = value; this.__StartdatoSpecified = true; }
      }
      #endregion property Startdato : System.DateTime()

      #region property Sluttdato : System.DateTime()
      /// <summary>
      /// Setting marks Sluttdato present; reading it before any set yields the constructor's
      /// current-time default.
      /// </summary>
      [XmlIgnoreAttribute()]
      public System.DateTime Sluttdato
      {
         get { return this.__Sluttdato; }
         set { this.__Sluttdato = value; this.__SluttdatoSpecified = true; }
      }
      #endregion property Sluttdato : System.DateTime()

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
