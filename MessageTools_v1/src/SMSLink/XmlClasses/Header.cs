/*
 * Holds the header of an SMS link message for XmlSerializer. The public double-underscore fields
 * carry the XML mapping for the createtime and systemid elements, and the XmlIgnore properties
 * wrap them for use in code. The constructor fills both values, so a new header always has them.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlType(TypeName = "Header")]
    public class Header
    {
        [XmlElement(ElementName = "createtime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __createtime;

        /// <summary>
        /// XmlSerializer writes the createtime element only when this flag is true, and both
        /// createtime setters set it.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __createtimeSpecified;

        [XmlElement(ElementName = "systemid", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __systemid;

        public Header()
        {
            // Formatting to whole seconds and parsing the result back drops fractions, so
            // 10:15:30.742 becomes 10:15:30.
            createtime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
            systemid = "Galbemex Fellesmoduler";
        }

        [XmlIgnore]
        public DateTime createtime
        {
            get
            {
                return __createtime;
            }
            set
            {
                __createtime = value;
                __createtimeSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime createtimeUtc
        {
            get
            {
                return __createtime.ToUniversalTime();
            }
            set
            {
                // The value is converted to local time before it is stored, so createtime and
                // createtimeUtc give the same instant in two zones.
                __createtime = value.ToLocalTime();
                __createtimeSpecified = true;
            }
        }

        [XmlIgnore]
        public string systemid
        {
            get
            {
                return __systemid;
            }
            set
            {
                __systemid = value;
            }
        }
    }
}
