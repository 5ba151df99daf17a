using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class XMLHelper
    {
        /// <summary>
        /// Appends the object serialized as XML, the same as ConfigHandler writes it.
        /// </summary>
        public static void WriteToStringBuilder(StringBuilder sb, object obj)
        {
            ConfigHandler.WriteToStringBuilder(sb, obj);
        }

        /// <summary>
        /// The element as UTF-8 XML (no byte order mark), positioned at the start.
        /// </summary>
        public static MemoryStream Serialize(XElement element)
        {
            var stream = new MemoryStream();
            Write(element, stream);
            stream.Position = 0;
            return stream;
        }

        public static ByteArrayStream SerializeByteArray(XElement element)
        {
            using (var stream = Serialize(element))
            {
                return ByteArrayStream.ReadFromStream(stream);
            }
        }

        /// <summary>
        /// True when the whole stream reads as well-formed XML. The position is rewound.
        /// </summary>
        public static bool IsXml(Stream stream)
        {
            stream.Position = 0;
            try
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, CloseInput = false };
                using (var reader = XmlReader.Create(stream, settings))
                {
                    while (reader.Read())
                    {
                    }
                }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
            finally
            {
                stream.Position = 0;
            }
        }

        /// <summary>
        /// The path of the element from the root, each step as prefix:name, e.g.
        /// /eb:MessageHeader/eb:MessageData/eb:RefToMessageId. Null for no element.
        /// </summary>
        public static string GetXPointer(XElement element)
        {
            if (element == null)
            {
                return null;
            }
            var sb = new StringBuilder();
            foreach (var step in element.AncestorsAndSelf().Reverse())
            {
                string prefix = step.GetPrefixOfNamespace(step.Name.Namespace);
                sb.Append('/');
                if (!string.IsNullOrEmpty(prefix))
                {
                    sb.Append(prefix).Append(':');
                }
                sb.Append(step.Name.LocalName);
            }
            return sb.ToString();
        }

        private static void Write(XElement element, Stream stream)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                element.Save(writer);
            }
        }
    }
}
