/*
 * Maps the TjenesteBehov element for XmlSerializer: a Kith CV service type code, text fields, a
 * quantity and its unit. The serializer works on the public double-underscore fields. The
 * properties carry XmlIgnore and front those fields. Only the quantity is a value type with a
 * Specified flag, and its setter raises that flag.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="TjenesteBehov", IsNullable=false)]
   public class TjenesteBehov
   {
        /// <summary>
        /// There is no property for this code; set the field, or leave it null to omit the element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="IPLOStjenestetype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __IPLOStjenestetype;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BetegnelseTjeneste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __BetegnelseTjeneste;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="VedInstitusjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __VedInstitusjon;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BeskrivelseAvTjeneste", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __BeskrivelseAvTjeneste;
        /// <summary>
        /// A double, unlike the decimal AntallEnheter in EksisterendeTjeneste, so binary rounding
        /// applies: 0.1 is stored as the nearest double, and the text written is a form that reads
        /// back to that double.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="AntallEnheterOnsket", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="double")]
        public double __AntallEnheterOnsket;
        /// <summary>
        /// Left false, AntallEnheterOnsket is not written even if a non-zero value was put into
        /// __AntallEnheterOnsket directly.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __AntallEnheterOnsketSpecified;
        /// <summary>
        /// Plain text kept apart from the quantity, so either can be present in the XML without the
        /// other.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Enhet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Enhet;

      #region constructors
      /// <summary>
      /// Nothing is initialized, so strings and references start null and the quantity starts at 0
      /// without its presence flag.
      /// </summary>
      public TjenesteBehov() : base()
      {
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

      #region property VedInstitusjon : string()
      [XmlIgnoreAttribute()]
      public string VedInstitusjon
      {
         get { return this.__VedInstitusjon; }
         set { this.__VedInstitusjon = value; }
      }
      #endregion property VedInstitusjon : string()

      #region property BeskrivelseAvTjeneste : string()
      [XmlIgnoreAttribute()]
      public string BeskrivelseAvTjeneste
      {
         get { return this.__BeskrivelseAvTjeneste; }
         set { this.__BeskrivelseAvTjeneste = value; }
      }
      #endregion property BeskrivelseAvTjeneste : string()

      #region property AntallEnheterOnsket : double()
      [XmlIgnoreAttribute()]
      public double AntallEnheterOnsket
      {
         get { return this.__AntallEnheterOnsket; }
         // Setting 0 still marks the quantity present, so an explicit 0 is written instead of
         // being omitted.
         set { this.__AntallEnheterOnsket = value; this.__AntallEnheterOnsketSpecified = true; }
      }
      #endregion property AntallEnheterOnsket : double()

      #region property Enhet : string()
      [XmlIgnoreAttribute()]
      public string Enhet
      {
         get { return this.__Enhet; }
         set { this.__Enhet = value; }
      }
      #endregion property Enhet : string()
      #endregion properties

   }
}
