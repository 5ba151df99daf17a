/*
 * Holds the BUP database adapter's settings in a form XmlSerializer can read and write. Each
 * setting is stored in a public double-underscore field that is serialized under a plain element
 * name. A matching property marked XmlIgnore gives code the same value, so each setting appears
 * only once in the XML.
 */
using System;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1
{
    /// <summary>
    /// Holds configuration options used by the BUP database
    /// application adapter at runtime.
    /// </summary>
    [Serializable]
    public class BupDataConfig
    {
        [XmlElement(ElementName = "ConnectionString")] 
        public string __ConnectionString;

        [XmlIgnore]
        public string ConnectionString
        {
            get { return __ConnectionString; }
            set { __ConnectionString = value; }
        }

        [XmlElement(ElementName = "Institution")]
        public string __Institution;

        [XmlIgnore]
        public string Institution
        {
            get { return __Institution; }
            set { __Institution = value; }
        }

        [XmlElement(ElementName = "DBConfig")]
        public DBConfigClass __DBConfig;

        [XmlIgnore]
        public DBConfigClass DBConfig
        {
            get
            {
                // The DBConfig block is created on first read when the XML had no DBConfig
                // element, so callers never get null from the property.
                if (__DBConfig == null)
                    __DBConfig = new DBConfigClass();
                return __DBConfig;
            }
            set { __DBConfig = value; }
        }

        [XmlElement(ElementName = "ProviderName")]
        public string __ProviderName = "System.Data.SqlClient";

        [XmlIgnore]
        public string ProviderName
        {
            get { return __ProviderName; }
            set { __ProviderName = value; }
        }
    }
}
