/*
 * Pairs a FellesinfoKontaktepisode part with a TilleggsinfoKontaktepisode part under one
 * InfoKontaktepisode element for XmlSerializer. Both are plain public fields with no properties,
 * and either is omitted from the XML when left null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="InfoKontaktepisode", IsNullable=false)]
   public class InfoKontaktepisode
   {
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="FellesinfoKontaktepisode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public FellesinfoKontaktepisode __FellesinfoKontaktepisode;
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="TilleggsinfoKontaktepisode", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TilleggsinfoKontaktepisode __TilleggsinfoKontaktepisode;

      #region constructors
      /// <summary>
      /// The constructor creates neither child, so both start null.
      /// </summary>
      public InfoKontaktepisode() : base()
      {
      }
      #endregion constructors

   }
}
