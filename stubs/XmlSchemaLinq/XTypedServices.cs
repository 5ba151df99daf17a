// Stand-in for the LinqToXsd runtime (Xml.Schema.Linq): load, parse, save, clone and typed values.
// Written from the generated callers in MailTools_v1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace Xml.Schema.Linq
{
    public static class XTypedServices
    {
        #region Save
        public static void Save(string xmlFile, XElement element)
        {
            element.Save(xmlFile);
        }

        public static void Save(TextWriter tw, XElement element)
        {
            element.Save(tw);
        }

        public static void Save(XmlWriter xmlWriter, XElement element)
        {
            element.Save(xmlWriter);
        }
        #endregion

        #region Load and Parse
        public static T Load<T>(string xmlFile) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Load(xmlFile), null);
        }

        public static T Load<T>(TextReader reader) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Load(reader), null);
        }

        public static T Load<T>(XmlReader reader) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Load(reader), null);
        }

        public static T Load<T>(string xmlFile, ILinqToXsdTypeManager typeManager) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Load(xmlFile), typeManager);
        }

        public static W Load<W, C>(string xmlFile, ILinqToXsdTypeManager typeManager) where W : XTypedElement where C : XTypedElement
        {
            return ToXTypedElement<W, C>(XElement.Load(xmlFile), typeManager);
        }

        public static W Load<W, C>(TextReader reader, ILinqToXsdTypeManager typeManager) where W : XTypedElement where C : XTypedElement
        {
            return ToXTypedElement<W, C>(XElement.Load(reader), typeManager);
        }

        public static W Load<W, C>(XmlReader reader, ILinqToXsdTypeManager typeManager) where W : XTypedElement where C : XTypedElement
        {
            return ToXTypedElement<W, C>(XElement.Load(reader), typeManager);
        }

        public static T Parse<T>(string xml) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Parse(xml), null);
        }

        public static T Parse<T>(string xml, ILinqToXsdTypeManager typeManager) where T : XTypedElement
        {
            return ToXTypedElement<T>(XElement.Parse(xml), typeManager);
        }

        public static W Parse<W, C>(string xml, ILinqToXsdTypeManager typeManager) where W : XTypedElement where C : XTypedElement
        {
            return ToXTypedElement<W, C>(XElement.Parse(xml), typeManager);
        }
        #endregion

        #region Typed views
        /// <summary>The typed view of an element: the one already bound to it, or a new one.</summary>
        public static T ToXTypedElement<T>(XElement xe, ILinqToXsdTypeManager typeManager) where T : XTypedElement
        {
            return (T)Wrap(xe, typeof(T));
        }

        /// <summary>A wrapper W of a content type C: the wrapper's own constructor makes the content, and binding the element binds both.</summary>
        public static W ToXTypedElement<W, C>(XElement xe, ILinqToXsdTypeManager typeManager) where W : XTypedElement where C : XTypedElement
        {
            return (W)Wrap(xe, typeof(W));
        }

        /// <summary>The typed view of a global element, found by its name in the type manager; null for an unknown name.</summary>
        public static XTypedElement ToXTypedElement(XElement xe, ILinqToXsdTypeManager typeManager)
        {
            Type type;
            if (xe == null || typeManager == null || !typeManager.GlobalElementDictionary.TryGetValue(xe.Name, out type))
                return null;
            return Wrap(xe, type);
        }

        internal static XTypedElement Wrap(XElement xe, Type type)
        {
            if (xe == null) return null;
            XTypedElement typed = xe.Annotations<XTypedElement>().FirstOrDefault(a => a.GetType() == type);
            if (typed != null) return typed;
            typed = (XTypedElement)Activator.CreateInstance(type, true);
            typed.Untyped = xe;
            return typed;
        }

        public static T CloneXTypedElement<T>(T xTypedElement) where T : XTypedElement
        {
            return (T)Wrap(new XElement(xTypedElement.Untyped), xTypedElement.GetType());
        }

        /// <summary>An element can sit in one tree only: one that already has a parent is copied.</summary>
        public static T GetCloneIfRooted<T>(T xObj) where T : XTypedElement
        {
            if (xObj == null || (xObj.Untyped.Parent == null && xObj.Untyped.Document == null)) return xObj;
            return (T)xObj.Clone();
        }

        /// <summary>Gives a content type's element the wrapper's name and makes it the wrapper's element.</summary>
        public static void SetName(XTypedElement wrapper, XTypedElement content)
        {
            content.Untyped.Name = ((IXMetaData)wrapper).SchemaName;
            wrapper.Bind(content.Untyped);
        }

        public static void SetList<T>(XTypedList<T> list, IEnumerable<T> values) where T : XTypedElement
        {
            list.Reset(values);
        }

        public static void SetList<T>(XSimpleList<T> list, IEnumerable<T> values)
        {
            list.Reset(values);
        }
        #endregion

        #region Typed values
        public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype)
        {
            return element == null ? default(T) : ParseValue<T>(element.Value, element, datatype);
        }

        public static T ParseValue<T>(XElement element, XmlSchemaDatatype datatype, T defaultValue)
        {
            return element == null ? defaultValue : ParseValue<T>(element.Value, element, datatype);
        }

        public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype)
        {
            return attribute == null ? default(T) : ParseValue<T>(attribute.Value, attribute.Parent, datatype);
        }

        public static T ParseValue<T>(XAttribute attribute, XmlSchemaDatatype datatype, T defaultValue)
        {
            return attribute == null ? defaultValue : ParseValue<T>(attribute.Value, attribute.Parent, datatype);
        }

        /// <summary>Reads a lexical value as T; a QName is resolved against the namespaces in scope of the element.</summary>
        public static T ParseValue<T>(string value, XElement element, XmlSchemaDatatype datatype)
        {
            return (T)ParseValue(value, element, datatype, typeof(T));
        }

        internal static object ParseValue(string value, XElement element, XmlSchemaDatatype datatype, Type type)
        {
            if (type == typeof(string)) return value;
            string v = value.Trim();
            if (type == typeof(bool)) return XmlConvert.ToBoolean(v);
            if (type == typeof(int)) return XmlConvert.ToInt32(v);
            if (type == typeof(long)) return XmlConvert.ToInt64(v);
            if (type == typeof(decimal)) return XmlConvert.ToDecimal(v);
            if (type == typeof(double)) return XmlConvert.ToDouble(v);
            if (type == typeof(DateTime)) return XmlConvert.ToDateTime(v, XmlDateTimeSerializationMode.RoundtripKind);
            if (type == typeof(TimeSpan)) return XmlConvert.ToTimeSpan(v);
            if (type == typeof(Uri)) return new Uri(v, UriKind.RelativeOrAbsolute);
            if (type == typeof(byte[]))
                return datatype != null && datatype.TypeCode == XmlTypeCode.HexBinary ? FromHex(v) : Convert.FromBase64String(v);
            if (type == typeof(XmlQualifiedName))
            {
                int colon = v.IndexOf(':');
                XNamespace ns = element == null ? null : element.GetNamespaceOfPrefix(colon < 0 ? "" : v.Substring(0, colon));
                return new XmlQualifiedName(v.Substring(colon + 1), ns == null ? "" : ns.NamespaceName);
            }
            object parsed = datatype != null ? datatype.ParseValue(v, null, null) : v;
            return type.IsInstanceOfType(parsed) ? parsed : Convert.ChangeType(parsed, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The lexical form of a value; a QName gets the prefix in scope at the element.</summary>
        internal static string ToXmlString(object value, XmlSchemaDatatype datatype, XElement element)
        {
            if (value is string) return (string)value;
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                if (datatype != null && datatype.TypeCode == XmlTypeCode.Date) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                return XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (value is TimeSpan) return XmlConvert.ToString((TimeSpan)value);
            if (value is Uri) return ((Uri)value).OriginalString;
            if (value is byte[])
            {
                byte[] bytes = (byte[])value;
                return datatype != null && datatype.TypeCode == XmlTypeCode.HexBinary ? BitConverter.ToString(bytes).Replace("-", "") : Convert.ToBase64String(bytes);
            }
            if (value is XmlQualifiedName)
            {
                XmlQualifiedName qn = (XmlQualifiedName)value;
                string prefix = element == null || qn.Namespace == "" ? null : element.GetPrefixOfNamespace(qn.Namespace);
                return string.IsNullOrEmpty(prefix) ? qn.Name : prefix + ":" + qn.Name;
            }
            if (value is XTypedElement) return ((XTypedElement)value).Untyped.Value;
            IEnumerable list = value as IEnumerable;
            if (list != null) return string.Join(" ", list.Cast<object>().Select(item => ToXmlString(item, datatype, element)));
            IFormattable formattable = value as IFormattable;
            if (formattable is double) return XmlConvert.ToString((double)value);
            if (formattable is float) return XmlConvert.ToString((float)value);
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        private static byte[] FromHex(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }
        #endregion
    }

    public static class XTypedElementExtensions
    {
        public static XTypedElement ToXTypedElement(this XElement xe, ILinqToXsdTypeManager typeManager)
        {
            return XTypedServices.ToXTypedElement(xe, typeManager);
        }
    }
}
