/*
 * Groups an InformasjonOmTime part and a KontrolltimeBestill part under one InfoKontrolltime
 * element for XmlSerializer, each as a public field without a property. The constructor leaves
 * both null, so a caller must create them or the elements are left out of the XML.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="InfoKontrolltime", IsNullable=false)]
   public class InfoKontrolltime
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="InformasjonOmTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InformasjonOmTime __InformasjonOmTime;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="KontrolltimeBestill", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public KontrolltimeBestill __KontrolltimeBestill;

      #region constructors
      public InfoKontrolltime() : base()
      {
      }
      #endregion constructors

   }
}
