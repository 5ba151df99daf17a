/*
 * Wraps a single AvtaleOmAdmLegemidler child so XmlSerializer can write it as an
 * InfoAvtaleOmLegemiddeladm element; the child has no property and is set through the public
 * field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
   [Serializable]
   [XmlRootAttribute(ElementName="InfoAvtaleOmLegemiddeladm", IsNullable=false)]
   public class InfoAvtaleOmLegemiddeladm
   {
        /// <summary>
        /// Null omits the child element.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="AvtaleOmAdmLegemidler", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AvtaleOmAdmLegemidler __AvtaleOmAdmLegemidler;

      #region constructors
      public InfoAvtaleOmLegemiddeladm() : base()
      {
      }
      #endregion constructors

   }
}
