namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///An object representation of the 'SignatureValue' element.
    ///</summary>
    public class SignatureValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Hidden from the debugger because Content exposes the same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignatureValueType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the SignatureValue class.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureValue class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator SignatureValue(System.Xml.Linq.XElement xe) {
            // A null input gives null rather than an exception. So casting the result of
            // XElement.Element for a missing child yields null instead of failing.
            if ((xe == null)) {
                return null;
            }
            // Uses the same type-manager instance as TypeManager, Load and Parse, so every entry
            // point resolves types through one registry. Change them together or not at all.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SignatureValue, SignatureValueType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the SignatureValue class.
        ///</summary>
        public SignatureValue() {
            this.SetInnerType(new SignatureValueType());
        }
        
        /// <summary>
        ///Creates an instance of the SignatureValue class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of SignatureValueType from which to clone.</param>
        public SignatureValue(SignatureValueType content) {
            // Despite the summary, content is copied only when its XML is already rooted.
            // Otherwise the passed instance becomes this wrapper's content, and later edits
            // through either object show in both.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Wrapper and content must keep pointing at one element. Without the second
            // assignment, Id and TypedValue would go on reading the old element while Save writes
            // the new one.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the SignatureValue class.
        ///</summary>
        public SignatureValueType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Provides access to the base64Binary simple value content.
        ///</summary>
        public byte[] TypedValue {
            // The XML holds base64Binary text; the content type converts it to and from bytes.
            get {
                return this.ContentField.TypedValue;
            }
            set {
                this.ContentField.TypedValue = value;
            }
        }
        
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // The child-element map lives on the content type. This wrapper defines no
                // children of its own and only forwards.
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// SetInnerType names the element from this value, so it must match the schema's element
        /// name and namespace exactly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignatureValue", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        /// <summary>
        /// Marks this wrapper as standing for a global element declaration rather than a named
        /// type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            // Writes Untyped, the same element the content edits. Changes made through Content or
            // the typed properties are therefore included.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the SignatureValue class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureValue class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static SignatureValue Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SignatureValue, SignatureValueType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an SignatureValue element and returns an instance of the SignatureValue class.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureValue class.
        ///</returns>
        ///<param name="xml">The xml string representation of an SignatureValue element.</param>
        public static SignatureValue Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SignatureValue, SignatureValueType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content has no parent, so SetInnerType adopts it without a second copy. The
        /// result shares no XML with this instance.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new SignatureValue(((SignatureValueType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Both constructors route through here, so this is the one place where a wrapper gets
        /// bound to its content. Keep the copy step before the naming step.
        /// </summary>
        private void SetInnerType(SignatureValueType ContentField) {
            // If the given content's XML already sits under a parent, a copy is taken, so this
            // wrapper never pulls that element out of its tree. Unrooted content is adopted as it
            // is and stays shared with the caller.
            this.ContentField = ((SignatureValueType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Gives the content's element the name from SchemaName (SignatureValue in the xmldsig
            // namespace). It runs after the copy, so a rooted original keeps its own name.
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        /// <summary>
        /// The wrapper adds no content model of its own; ordering of children is left to the
        /// content type.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'SignedInfo' element.
    ///</summary>
    public class SignedInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignedInfoType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the SignedInfo class.
        ///</summary>
        ///<returns>
        ///An instance of the SignedInfo class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator SignedInfo(System.Xml.Linq.XElement xe) {
            // Null in gives null out, so a missing SignedInfo child casts to null.
            if ((xe == null)) {
                return null;
            }
            // Same type-manager instance as TypeManager, Load and Parse; keep them matched.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SignedInfo, SignedInfoType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the SignedInfo class.
        ///</summary>
        public SignedInfo() {
            this.SetInnerType(new SignedInfoType());
        }
        
        /// <summary>
        ///Creates an instance of the SignedInfo class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of SignedInfoType from which to clone.</param>
        public SignedInfo(SignedInfoType content) {
            // Content is copied only when its XML is already rooted; otherwise it is shared with
            // the caller.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Keeps wrapper and content on one element. Skipping the second line leaves
            // CanonicalizationMethod, SignatureMethod, Reference and Id reading the old element.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the SignedInfo class.
        ///</summary>
        public SignedInfoType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Provides access to the CanonicalizationMethod value.
        ///</summary>
        public CanonicalizationMethod CanonicalizationMethod {
            get {
                return this.ContentField.CanonicalizationMethod;
            }
            set {
                this.ContentField.CanonicalizationMethod = value;
            }
        }
        
        /// <summary>
        ///Provides access to the SignatureMethod value.
        ///</summary>
        public SignatureMethod SignatureMethod {
            get {
                return this.ContentField.SignatureMethod;
            }
            set {
                this.ContentField.SignatureMethod = value;
            }
        }
        
        /// <summary>
        ///Provides access to the collection of Reference elements.
        ///</summary>
        public System.Collections.Generic.IList<Reference> Reference {
            // A SignedInfo can hold several Reference elements. Assigning replaces the whole list
            // rather than adding to it.
            get {
                return this.ContentField.Reference;
            }
            set {
                this.ContentField.Reference = value;
            }
        }
        
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Must stay the exact xmldsig element name, since SetInnerType names the element from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignedInfo", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the SignedInfo class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the SignedInfo class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static SignedInfo Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SignedInfo, SignedInfoType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an SignedInfo element and returns an instance of the SignedInfo class.
        ///</summary>
        ///<returns>
        ///An instance of the SignedInfo class.
        ///</returns>
        ///<param name="xml">The xml string representation of an SignedInfo element.</param>
        public static SignedInfo Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SignedInfo, SignedInfoType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content is unrooted, so SetInnerType keeps it without copying again.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new SignedInfo(((SignedInfoType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Copy-then-rename: rooted content is copied first, so only this wrapper's element is
        /// renamed to SignedInfo.
        /// </summary>
        private void SetInnerType(SignedInfoType ContentField) {
            this.ContentField = ((SignedInfoType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'CanonicalizationMethod' element.
    ///</summary>
    public class CanonicalizationMethod : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CanonicalizationMethodType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the CanonicalizationMethod class.
        ///</summary>
        ///<returns>
        ///An instance of the CanonicalizationMethod class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator CanonicalizationMethod(System.Xml.Linq.XElement xe) {
            // Null in gives null out, so a missing child casts to null.
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CanonicalizationMethod, CanonicalizationMethodType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the CanonicalizationMethod class.
        ///</summary>
        public CanonicalizationMethod() {
            this.SetInnerType(new CanonicalizationMethodType());
        }
        
        /// <summary>
        ///Creates an instance of the CanonicalizationMethod class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of CanonicalizationMethodType from which to clone.</param>
        public CanonicalizationMethod(CanonicalizationMethodType content) {
            // Content is copied only when its XML is already rooted; otherwise it is shared with
            // the caller.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Keeps wrapper and content on one element, so Algorithm and Any read what Save
            // writes.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the CanonicalizationMethod class.
        ///</summary>
        public CanonicalizationMethodType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Gets the value of the any element.
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        /// <summary>
        /// The algorithm is identified by a System.Uri rather than a plain string.
        /// </summary>
        public System.Uri Algorithm {
            get {
                return this.ContentField.Algorithm;
            }
            set {
                this.ContentField.Algorithm = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Must stay the exact xmldsig element name, since SetInnerType names the element from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the CanonicalizationMethod class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the CanonicalizationMethod class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static CanonicalizationMethod Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<CanonicalizationMethod, CanonicalizationMethodType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an CanonicalizationMethod element and returns an instance of the CanonicalizationMethod class.
        ///</summary>
        ///<returns>
        ///An instance of the CanonicalizationMethod class.
        ///</returns>
        ///<param name="xml">The xml string representation of an CanonicalizationMethod element.</param>
        public static CanonicalizationMethod Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<CanonicalizationMethod, CanonicalizationMethodType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content is unrooted, so no second copy is made.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new CanonicalizationMethod(((CanonicalizationMethodType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Copy-then-rename: rooted content is copied first, then only this wrapper's element is
        /// renamed to CanonicalizationMethod.
        /// </summary>
        private void SetInnerType(CanonicalizationMethodType ContentField) {
            this.ContentField = ((CanonicalizationMethodType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'SignatureMethod' element.
    ///</summary>
    public class SignatureMethod : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignatureMethodType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the SignatureMethod class.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureMethod class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator SignatureMethod(System.Xml.Linq.XElement xe) {
            // Null in gives null out, so a missing child casts to null.
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SignatureMethod, SignatureMethodType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the SignatureMethod class.
        ///</summary>
        public SignatureMethod() {
            this.SetInnerType(new SignatureMethodType());
        }
        
        /// <summary>
        ///Creates an instance of the SignatureMethod class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of SignatureMethodType from which to clone.</param>
        public SignatureMethod(SignatureMethodType content) {
            // Content is copied only when its XML is already rooted; otherwise it is shared with
            // the caller.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Keeps wrapper and content on one element, so HMACOutputLength, Algorithm and Any
            // read what Save writes.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the SignatureMethod class.
        ///</summary>
        public SignatureMethodType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Provides access to the HMACOutputLength value.
        ///</summary>
        public System.Nullable<decimal> HMACOutputLength {
            get {
                return this.ContentField.HMACOutputLength;
            }
            set {
                this.ContentField.HMACOutputLength = value;
            }
        }
        
        /// <summary>
        ///Gets the value of the any element.
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.ContentField.Any;
            }
        }
        
        public System.Uri Algorithm {
            get {
                return this.ContentField.Algorithm;
            }
            set {
                this.ContentField.Algorithm = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Must stay the exact xmldsig element name, since SetInnerType names the element from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the SignatureMethod class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureMethod class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static SignatureMethod Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<SignatureMethod, SignatureMethodType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an SignatureMethod element and returns an instance of the SignatureMethod class.
        ///</summary>
        ///<returns>
        ///An instance of the SignatureMethod class.
        ///</returns>
        ///<param name="xml">The xml string representation of an SignatureMethod element.</param>
        public static SignatureMethod Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<SignatureMethod, SignatureMethodType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content is unrooted, so no second copy is made.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new SignatureMethod(((SignatureMethodType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Copy-then-rename: rooted content is copied first, then only this wrapper's element is
        /// renamed to SignatureMethod.
        /// </summary>
        private void SetInnerType(SignatureMethodType ContentField) {
            this.ContentField = ((SignatureMethodType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'Reference' element.
    ///</summary>
    public class Reference : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ReferenceType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the Reference class.
        ///</summary>
        ///<returns>
        ///An instance of the Reference class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator Reference(System.Xml.Linq.XElement xe) {
            // Null in gives null out, so a missing Reference child casts to null.
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Reference, ReferenceType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the Reference class.
        ///</summary>
        public Reference() {
            this.SetInnerType(new ReferenceType());
        }
        
        /// <summary>
        ///Creates an instance of the Reference class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of ReferenceType from which to clone.</param>
        public Reference(ReferenceType content) {
            // Content is copied only when its XML is already rooted; otherwise it is shared with
            // the caller.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Keeps wrapper and content on one element. Without it, Transforms, DigestMethod,
            // DigestValue and the attributes would read the old element.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the Reference class.
        ///</summary>
        public ReferenceType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Provides access to the Transforms value.
        ///</summary>
        public Transforms Transforms {
            get {
                return this.ContentField.Transforms;
            }
            set {
                this.ContentField.Transforms = value;
            }
        }
        
        /// <summary>
        ///Provides access to the DigestMethod value.
        ///</summary>
        public DigestMethod DigestMethod {
            get {
                return this.ContentField.DigestMethod;
            }
            set {
                this.ContentField.DigestMethod = value;
            }
        }
        
        /// <summary>
        ///Provides access to the DigestValue value.
        ///</summary>
        public DigestValue DigestValue {
            get {
                return this.ContentField.DigestValue;
            }
            set {
                this.ContentField.DigestValue = value;
            }
        }
        
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }
        
        /// <summary>
        /// Held as System.Uri, so the reference target must be a value that System.Uri accepts.
        /// </summary>
        public System.Uri URI {
            get {
                return this.ContentField.URI;
            }
            set {
                this.ContentField.URI = value;
            }
        }
        
        /// <summary>
        /// Held as System.Uri, like URI.
        /// </summary>
        public System.Uri Type {
            get {
                return this.ContentField.Type;
            }
            set {
                this.ContentField.Type = value;
            }
        }

        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Must stay the exact xmldsig element name, since SetInnerType names the element from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the Reference class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the Reference class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static Reference Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Reference, ReferenceType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an Reference element and returns an instance of the Reference class.
        ///</summary>
        ///<returns>
        ///An instance of the Reference class.
        ///</returns>
        ///<param name="xml">The xml string representation of an Reference element.</param>
        public static Reference Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Reference, ReferenceType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content is unrooted, so no second copy is made.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new Reference(((ReferenceType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Copy-then-rename: rooted content is copied first, then only this wrapper's element is
        /// renamed to Reference.
        /// </summary>
        private void SetInnerType(ReferenceType ContentField) {
            this.ContentField = ((ReferenceType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///An object representation of the 'Transforms' element.
    ///</summary>
    public class Transforms : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TransformsType ContentField;
        
        /// <summary>
        ///Explicit conversion operator that converts an XElement instance to an instance of the Transforms class.
        ///</summary>
        ///<returns>
        ///An instance of the Transforms class, or null if the input is null.
        ///</returns>
        ///<param name="xe">An XElement instance.</param>
        public static explicit operator Transforms(System.Xml.Linq.XElement xe) {
            // Null in gives null out, so a Reference without Transforms casts to null.
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Transforms, TransformsType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Creates an instance of the Transforms class.
        ///</summary>
        public Transforms() {
            this.SetInnerType(new TransformsType());
        }
        
        /// <summary>
        ///Creates an instance of the Transforms class cloning from an existing instance.
        ///</summary>
        ///<param name="content">An instance of TransformsType from which to clone.</param>
        public Transforms(TransformsType content) {
            // Content is copied only when its XML is already rooted; otherwise it is shared with
            // the caller.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            // Keeps wrapper and content on one element, so the Transform list reads what Save
            // writes.
            set {
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Gets the Xml.Schema.Linq.XTypedElement inner class containing the extended content model for the Transforms class.
        ///</summary>
        public TransformsType Content {
            get {
                return this.ContentField;
            }
        }
        
        /// <summary>
        ///Provides access to the collection of Transform elements.
        ///</summary>
        public System.Collections.Generic.IList<Transform> Transform {
            get {
                return this.ContentField.Transform;
            }
            set {
                this.ContentField.Transform = value;
            }
        }

        /// <summary>
        /// As in the other wrappers, the child-element map is forwarded from the content type.
        /// </summary>
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                Xml.Schema.Linq.IXMetaData i = this.Content;
                return i.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                return this.Content;
            }
        }
        
        /// <summary>
        /// Must stay the exact xmldsig element name, since SetInnerType names the element from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves this element to a file.
        ///</summary>
        ///<param name="xmlFile">String containing a file path.</param>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves the result of the XTypedElement's ToString method to a TextWriter.
        ///</summary>
        ///<param name="tw">TextWriter instance.</param>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves this element to an XmlWriter.
        ///</summary>
        ///<param name="xmlWriter">XmlWriter instance.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of the Transforms class from an existen file.
        ///</summary>
        ///<returns>
        ///An instance of the Transforms class.
        ///</returns>
        ///<param name="xmlFile">String containing a file path.</param>
        public static Transforms Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Transforms, TransformsType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Parses the string containing a xml representation of an Transforms element and returns an instance of the Transforms class.
        ///</summary>
        ///<returns>
        ///An instance of the Transforms class.
        ///</returns>
        ///<param name="xml">The xml string representation of an Transforms element.</param>
        public static Transforms Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Transforms, TransformsType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The cloned content is unrooted, so no second copy is made.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return new Transforms(((TransformsType)(this.Content.Clone())));
        }
        
        /// <summary>
        /// Copy-then-rename: rooted content is copied first, then only this wrapper's element is
        /// renamed to Transforms.
        /// </summary>
        private void SetInnerType(TransformsType ContentField) {
            this.ContentField = ((TransformsType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }

        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
