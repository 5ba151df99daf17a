/*
 * Maps the InformasjonOmTime element for XmlSerializer from public double-underscore fields, with
 * XmlIgnore properties in front of them. BestiltKontrolltime and TidspunktTime carry Specified
 * flags that the setters raise. Because of this, they are written only once set through a property
 * or flagged by hand. TidspunktTime can be read and written either as given or as UTC through
 * TidspunktTimeUtc, and both views are backed by the one __TidspunktTime field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="InformasjonOmTime", IsNullable=false)]
   public class InformasjonOmTime
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="BestiltKontrolltime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __BestiltKontrolltime;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __BestiltKontrolltimeSpecified;
        /// <summary>
        /// xs:dateTime keeps the time of day as well as the date, unlike the xs:date fields in
        /// EksisterendeTjeneste.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="TidspunktTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="dateTime")]
        public System.DateTime __TidspunktTime;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __TidspunktTimeSpecified;
        /// <summary>
        /// varighet i minutter
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Varighet", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        public string __Varighet;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="StedTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __StedTime;
        /// <summary>
        /// No property fronts this reference; it stays null unless assigned, and null omits the
        /// element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="InformertOm", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformertOm __InformertOm;

      #region constructors
      public InformasjonOmTime() : base()
      {
         // Defaults to the current local time, but __TidspunktTimeSpecified stays false, so a new
         // instance does not write TidspunktTime.
         __TidspunktTime = System.DateTime.Now;
      }
      #endregion constructors

      #region properties
      #region property BestiltKontrolltime : bool()
      [XmlIgnoreAttribute()]
      public bool BestiltKontrolltime
      {
         get { return this.__BestiltKontrolltime; }
         set { this.__BestiltKontrolltime = value; this.__BestiltKontrolltimeSpecified = true; }
      }
      #endregion property BestiltKontrolltime : bool()

      #region property TidspunktTime : System.DateTime()
      [XmlIgnoreAttribute()]
      public System.DateTime TidspunktTime
      {
         get { return this.__TidspunktTime; }
         // Stores the value exactly as given, keeping its Kind; only TidspunktTimeUtc converts.
         set { this.__TidspunktTime = value; this.__TidspunktTimeSpecified = true; }
      }
      #endregion property TidspunktTime : System.DateTime()
      #region property TidspunktTimeUtc : System.DateTime()
      /// <summary>
      /// Sets and returns TidspunktTime in UTC.
      /// </summary>
      [XmlIgnoreAttribute()]
      public System.DateTime TidspunktTimeUtc
      {
         // ToUniversalTime treats a Local or Unspecified value as local time, e.g. at UTC+1 a
         // stored 11:00 reads back as 10:00 UTC.
         get { return this.__TidspunktTime.ToUniversalTime(); }
         // ToLocalTime treats an Unspecified value as UTC and returns a Local value, so the field
         // holds local time after this setter; e.g. at UTC+1, setting 10:00 UTC stores 11:00
         // local.
         set { this.__TidspunktTime = value.ToLocalTime(); this.__TidspunktTimeSpecified = true; }
      }
      #endregion property TidspunktTimeUtc : System.DateTime()

      #region property Varighet : string()
      /// <summary>
      /// varighet i minutter
      /// </summary>
      [XmlIgnoreAttribute()]
      public string Varighet
      {
         get { return this.__Varighet; }
         set { this.__Varighet = value; }
      }
      #endregion property Varighet : string()

      #region property StedTime : string()
      [XmlIgnoreAttribute()]
      public string StedTime
      {
         get { return this.__StedTime; }
         set { this.__StedTime = value; }
      }
      #endregion property StedTime : string()
      #endregion properties

   }
}
