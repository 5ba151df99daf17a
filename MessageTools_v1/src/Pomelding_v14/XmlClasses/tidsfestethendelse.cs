/*
 * Maps the TidsfestetHendelse element for XmlSerializer: a Kith CV code, a description, a Kith TS
 * time stamp, an Anslag flag, a note and a StedForHendelse child. Data lives in the public
 * double-underscore fields. The three properties are ignored by the serializer and front only the
 * string and bool fields, so the code, time stamp and child are set through their fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="TidsfestetHendelse", IsNullable=false)]
   public class TidsfestetHendelse
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Hendelsekode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Hendelsekode;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BeskrivelseAvHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __BeskrivelseAvHendelse;
        /// <summary>
        /// The time is a Kith TS object rather than a DateTime, so there is no Specified flag; null
        /// leaves the element out.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="TidspunktForHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __TidspunktForHendelse;
        /// <summary>
        /// Written only while __AnslagSpecified is true, because a bool always holds a value.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Anslag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __Anslag;
        /// <summary>
        /// Presence marker that the serializer checks before writing Anslag and sets when reading
        /// it; it is false by default.
        /// </summary>
        [XmlIgnoreAttribute()]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool __AnslagSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Merknad", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Merknad;
        /// <summary>
        /// No property fronts this child; it starts null, so StedForHendelse is omitted until
        /// assigned.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="StedForHendelse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public StedForHendelse __StedForHendelse;

      #region constructors
      public TidsfestetHendelse() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property BeskrivelseAvHendelse : string()
      [XmlIgnoreAttribute()]
      public string BeskrivelseAvHendelse
      {
         get { return this.__BeskrivelseAvHendelse; }
         set { this.__BeskrivelseAvHendelse = value; }
      }
      #endregion property BeskrivelseAvHendelse : string()

      #region property Anslag : bool()
      [XmlIgnoreAttribute()]
      public bool Anslag
      {
         get { return this.__Anslag; }
         // Any assignment, including false, sets __AnslagSpecified, so Anslag is then written.
         set { this.__Anslag = value; this.__AnslagSpecified = true; }
      }
      #endregion property Anslag : bool()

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
