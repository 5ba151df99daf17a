/*
 * Maps an AdditionalId XML element for XmlSerializer through two public fields: a string read from
 * and written to a qualified Id child element, and a CS object for a qualified Type child element.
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
    [System.SerializableAttribute() , 
    System.Xml.Serialization.XmlRootAttribute("AdditionalId", IsNullable=false)]
    public class AdditionalId
    {

        #region Property __Id   
        /// <summary>
        /// IsNullable=false means a null __Id is simply left out when writing, rather than written
        /// as an element marked xsi:nil.
        /// </summary>
        [XmlElement("Id", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Id")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Id;
		#endregion


		#region Property __Type   
		[XmlElement("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
		#endregion


	} // AdditionalId
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
