using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ProfilApplicationAdapter_v1
{
	/// <summary>
	/// Used to deserialize part of the configuration file
	/// </summary>
    [Serializable()]
	public class ProfilApplicationAdapterConfig
	{
		/// <summary>
		/// The Oledb connection string
		/// Requires: Data Source, database, user_name, password is specified in that order
		/// </summary>
        [XmlElement(ElementName = "ConnectionString")]
        public string __ConnectionString;
        /// <summary>
        /// The public field carries the XML element; the property is ignored so its name does not
        /// clash with the field's "ConnectionString" element.
        /// </summary>
        [XmlIgnore]
        public string ConnectionString
        {
            get { return __ConnectionString; }
            set { __ConnectionString = value; }
        }

		/// <summary>
		/// The .Net SQL type provider name
		/// Examples: "System.Data.SqlClient";
		/// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(ElementName="ProviderName")]
        public string __ProviderName;   
		/// <summary>
		/// Ignored for the same reason as ConnectionString, so only the field is serialized.
		/// </summary>
		[XmlIgnore]
        public string ProviderName
        {
            get { return __ProviderName; }
            set { __ProviderName = value; }
        }
	}
}
