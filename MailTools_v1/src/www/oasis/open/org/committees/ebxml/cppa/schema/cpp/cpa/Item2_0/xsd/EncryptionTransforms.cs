/*
 * Wraps an EncryptionTransforms element of the CPP/CPA 2.0 schema, whose only child content is a
 * sequence of Transform elements in the XML Signature namespace. The Transform property exposes
 * those children as a list that is built on first access and bound to this element, so edits to
 * the list act on the XML. The name-to-type dictionary and the content model are set up once in
 * the static constructor and reach the library through IXMetaData.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using Rel = www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;
    
    
    public class EncryptionTransforms : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the Transform children; it is null until the getter first runs and
        /// again after null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform> TransformField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Null in gives null out, which lets Constituent.EncryptionTransforms return null when
        /// that child is missing.
        /// </summary>
        public static explicit operator EncryptionTransforms(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<EncryptionTransforms>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static EncryptionTransforms() {
            BuildElementDictionary();
            // The single entry is in the xmldsig namespace, not the CPPA namespace, so Transform
            // children in the CPPA namespace do not match it.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public EncryptionTransforms() {
        }
        
        public System.Collections.Generic.IList<www.w3.org.Item2000.Item09.xmldsig.Transform> Transform {
            get {
                if ((this.TransformField == null)) {
                    // Created lazily and bound to this element and the xmldsig Transform name, so
                    // later reads return the same list object.
                    this.TransformField = new XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform>(this, LinqToXsdTypeManager.Instance, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.TransformField;
            }
            set {
                if ((value == null)) {
                    // Assigning null only drops the cached list; the next read builds a fresh list
                    // over this element.
                    TransformField = null;
                }
                else {
                    if ((this.TransformField == null)) {
                        // On the first assignment, Initialize builds the list from the given
                        // items.
                        this.TransformField = XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        // When a list already exists, SetList replaces its contents from value and
                        // keeps the same list object, so references that callers already hold stay
                        // valid.
                        XTypedServices.SetList<www.w3.org.Item2000.Item09.xmldsig.Transform>(this.TransformField, value);
                    }
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // Each Save overload writes the underlying XElement, so list and property changes are
            // included.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static EncryptionTransforms Load(string xmlFile) {
            // Load and Parse both create the typed wrapper through the library's generic helpers.
            return XTypedServices.Load<EncryptionTransforms>(xmlFile);
        }
        
        public static EncryptionTransforms Parse(string xml) {
            return XTypedServices.Parse<EncryptionTransforms>(xml);
        }
        
        public override XTypedElement Clone() {
            // Returns the copy as the base type, so callers cast it back to EncryptionTransforms.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the name to the xmldsig Transform wrapper type, the same type the Transform
            // list holds.
            localElementDictionary.Add(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Transform));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the shared sequence built in the static constructor; every instance gets the
            // same object.
            return contentModel;
        }
    }
}
