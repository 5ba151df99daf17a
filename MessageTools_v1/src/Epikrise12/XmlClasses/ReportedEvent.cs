/*
 * Maps a ReportedEvent element for XmlSerializer to just a start and an end time. Both are TS
 * objects written as qualified StartDateTime and EndDateTime child elements, in that order.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml; 
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses; 
#endregion
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    /// <summary>
    /// XmlRoot names the element only for a ReportedEvent serialized as the document root.
    /// </summary>
    [System.SerializableAttribute() , 
    System.Xml.Serialization.XmlRootAttribute("ReportedEvent", IsNullable=false)]
    public class ReportedEvent
    {

        #region Property __StartDateTime   
        /// <summary>
        /// Either time may be null, which leaves its element out, and the class does not check that
        /// the two values fit together.
        /// </summary>
        [XmlElement("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
		#endregion


		#region Property __EndDateTime   
		[XmlElement("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
		#endregion


	} // ReportedEvent
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
