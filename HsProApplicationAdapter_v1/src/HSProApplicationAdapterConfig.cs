/*
 * Holds the connection string and provider name for XML serialization. The double-underscore
 * public fields carry the element names, and the same-named properties are XmlIgnore so each value
 * is written only once.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1
{
    [Serializable]
    public class HSProApplicationAdapterConfig
    {
        #region Serializable properties

        [XmlElement(ElementName = "ConnectionString")]
        public string __ConnectionString;
        [XmlElement(ElementName = "ProviderName")]
        public string __ProviderName;

        #endregion Serializable properties

        #region Public properties

        /// <summary>
        /// Reads and writes the field directly, so XML and code share one value.
        /// </summary>
        [XmlIgnore]
        public string ConnectionString
        {
            get { return __ConnectionString; }

            set { __ConnectionString = value; }
        }

        [XmlIgnore]
        public string ProviderName
        {
            get { return __ProviderName; }

            set { __ProviderName = value; }
        }

        #endregion Public properties
    }
}
