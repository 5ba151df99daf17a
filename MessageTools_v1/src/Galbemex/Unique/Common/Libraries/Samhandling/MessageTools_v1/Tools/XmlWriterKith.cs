/*
 * An XmlWriter that passes every call to an inner writer made by XmlWriter.Create, with the given
 * encoding and no indentation, except WriteString. WriteString does its own escaping and hands the
 * result to the inner writer's WriteRaw. Control characters therefore come out as numeric
 * character references, and quotes are escaped only inside attributes. WriteState is read from the
 * inner writer, which is how WriteString knows it is inside an attribute.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    //Specialiserte XmlWriter metoder for å tilfredsstille Kith sine spesial
    //krav om å isolere bestemte ASCII tegn til denne spesielle formen.
    public class XmlWriterKith: XmlWriter
    {
        private readonly XmlWriter _internal;
        /// <summary>
        /// XmlWriterSettings leaves CloseOutput false by default, so closing this writer closes the
        /// inner writer but leaves output open for its owner.
        /// </summary>
        public XmlWriterKith(Stream output, Encoding enc)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = enc;
            // No indentation keeps the writer from adding white space between elements.
            settings.Indent = false;
            _internal = Create(output, settings);
        }

        public override void WriteStartDocument()
        {
            _internal.WriteStartDocument();
        }

        public override void WriteStartDocument(bool standalone)
        {
            _internal.WriteStartDocument(standalone);
        }

        public override void WriteEndDocument()
        {
            _internal.WriteEndDocument();
        }

        public override void WriteDocType(string name, string pubid, string sysid, string subset)
        {
            _internal.WriteDocType(name, pubid, sysid, subset);
        }

        public override void WriteStartElement(string prefix, string localName, string ns)
        {
            _internal.WriteStartElement(prefix, localName, ns);
        }

        public override void WriteEndElement()
        {
            _internal.WriteEndElement();
        }

        public override void WriteFullEndElement()
        {
            _internal.WriteFullEndElement();
        }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            _internal.WriteStartAttribute(prefix, localName, ns);
        }

        public override void WriteEndAttribute()
        {
            _internal.WriteEndAttribute();
        }

        public override void WriteCData(string text)
        {
            _internal.WriteCData(text);
        }

        public override void WriteComment(string text)
        {
            _internal.WriteComment(text);
        }

        public override void WriteProcessingInstruction(string name, string text)
        {
            _internal.WriteProcessingInstruction(name, text);
        }

        public override void WriteEntityRef(string name)
        {
            _internal.WriteEntityRef(name);
        }

        public override void WriteCharEntity(char ch)
        {
            _internal.WriteCharEntity(ch);
        }

        public override void WriteWhitespace(string ws)
        {
            _internal.WriteWhitespace(ws);
        }

        /// <summary>
        /// Because the result goes out through WriteRaw, the inner writer escapes nothing, so
        /// everything that needs it must be escaped here; null writes nothing, "a&lt;b" becomes
        /// "a&amp;lt;b", and inside an attribute say "hi" becomes say &amp;quot;hi&amp;quot;.
        /// </summary>
        public override void WriteString(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char t in text ?? string.Empty)
            {
                switch (t)
                {
                    case '&':
                        sb.Append("&amp;");
                        break;
                    case '<':
                        sb.Append("&lt;");
                        break;
                    case '>':
                        sb.Append("&gt;");
                        break;
                    case '"':
                        if (WriteState == WriteState.Attribute)
                            sb.Append("&quot;");
                        else
                            sb.Append(t);
                        break;
                    case '\'':
                        if (WriteState == WriteState.Attribute)
                            sb.Append("&apos;");
                        else
                            sb.Append(t);
                        break;
                    // '=' is written unchanged, as the default branch would also do.
                    case '=':
                        sb.Append(t);
                        break;
                    default:
                        // Control characters below 31 except tab, including CR and LF, are written
                        // as numeric references, for example a newline becomes &#10;. Character 31
                        // itself falls outside this test.
                        if (t < 31 && t != '\t')
                        {
                            // Writing CR as &#13; keeps it in the text, where a reader would
                            // otherwise normalise a literal CR as a line ending.
                            sb.Append("&#" + (int)t + ";");
                        }
                        else
                        {
                            sb.Append(t);
                        }
                        break;
                }
            }
            _internal.WriteRaw(sb.ToString());
        }

        public override void WriteSurrogateCharEntity(char lowChar, char highChar)
        {
            _internal.WriteSurrogateCharEntity(lowChar, highChar);
        }

        public override void WriteChars(char[] buffer, int index, int count)
        {
            // WriteChars, WriteCData, WriteWhitespace and the other pass-through members skip the
            // escaping in WriteString and rely on the inner writer alone.
            _internal.WriteChars(buffer, index, count);
        }

        public override void WriteRaw(char[] buffer, int index, int count)
        {
            _internal.WriteRaw(buffer, index, count);
        }

        public override void WriteRaw(string data)
        {
            _internal.WriteRaw(data);
        }

        public override void WriteBase64(byte[] buffer, int index, int count)
        {
            _internal.WriteBase64(buffer, index, count);
        }

        /// <summary>
        /// Closing ends and flushes the inner writer; the output stream itself stays open.
        /// </summary>
        public override void Close()
        {
            _internal.Close();
        }

        public override void Flush()
        {
            _internal.Flush();
        }

        public override string LookupPrefix(string ns)
        {
            return _internal.LookupPrefix(ns);
        }

        /// <summary>
        /// Reporting the inner writer's state keeps the attribute test in WriteString in step with
        /// calls made through this wrapper.
        /// </summary>
        public override WriteState WriteState
        {
            get { return _internal.WriteState; }
        }
    }
}
