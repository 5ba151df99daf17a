/*
 * Maps a TeleCom entry with a type code and a telecom address, and implements ITeleCom over those
 * two fields. The address setter converts any IUrl that is not the local URL type, and CreateUrl
 * supplies a blank local one. Person keeps a list of these entries in its TeleComCollection.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
    [XmlType(TypeName = "TeleCom"), 
     Serializable,
     System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class TeleCom : ConvertToTypeBase,
                           ITeleCom
    {
        #region Fields

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "TypeTelecom", IsNullable = false, Form = XmlSchemaForm.None)]
        public CS __TypeTelecom;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(URL), ElementName = "TeleAddress", IsNullable = false, Form = XmlSchemaForm.None)]
        public URL __TeleAddress;
        #endregion

        #region ITeleCom Members

        [XmlIgnore]
        public CS TypeTelecom
        {
            get { return __TypeTelecom; }
            set { __TypeTelecom = value; }
        }

        [XmlIgnore]
        public IUrl TeleAddress
        {
            get { return __TeleAddress; }
            set
            {
                // Null and local URL values are kept as given; other IUrl values go through
                // ConvertToType<URL>, and one that lacks IConvertToType makes the cast throw
                // InvalidCastException.
                if (value is URL || null == value)
                {
                    __TeleAddress = value as URL;
                }
                else
                {
                    __TeleAddress = ((IConvertToType)value).ConvertToType<URL>();
                }
            }
        }

        /// <summary>
        /// Returns a new URL that is not yet stored; assign it to TeleAddress to attach it.
        /// </summary>
        public IUrl CreateUrl()
        {
            return new URL();
        }
        #endregion
    }
}
