/*
 * Maps the KontrolltimeBestill element for XmlSerializer as a flag with its presence marker plus
 * an InformertOm child that is set through its field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="KontrolltimeBestill", IsNullable=false)]
   public class KontrolltimeBestill
   {
        /// <summary>
        /// A bool cannot be null, so the element is written only while
        /// __PasientParorendeBestillerSpecified is true.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="PasientParorendeBestiller", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean")]
        public bool __PasientParorendeBestiller;
        /// <summary>
        /// XmlSerializer omits PasientParorendeBestiller while this is false and sets it to true
        /// when the element appears on read.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __PasientParorendeBestillerSpecified;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="InformertOm", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformertOm __InformertOm;

      #region constructors
      public KontrolltimeBestill() : base()
      {
      }
      #endregion constructors

      #region properties
      #region property PasientParorendeBestiller : bool()
      [XmlIgnoreAttribute()]
      public bool PasientParorendeBestiller
      {
         get { return this.__PasientParorendeBestiller; }
         // Any assignment, even false, sets the flag, so an explicit false is written rather than
         // dropped.
         set { this.__PasientParorendeBestiller = value; this.__PasientParorendeBestillerSpecified = true; }
      }
      #endregion property PasientParorendeBestiller : bool()
      #endregion properties

   }
}
