using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses
{
    /// <summary>
    /// Standard global kith declarations
    /// </summary>
    public struct Declarations
    {
        /// <summary>
        /// lokal verdi for generated namespace
        /// </summary>
        public const string SchemaVersion = "http://www.kith.no/xmlstds/felleskomponent1";
    }
}
