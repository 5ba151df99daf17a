/*
 * Maps one XML agreement element with two optional boolean flags, a note, an AdmInstrukser child
 * and repeated Tiltaksbeskrivelse elements. XmlSerializer reads and writes only the
 * double-underscore public fields. The properties marked XmlIgnore wrap those fields for calling
 * code. Tiltaksbeskrivelse items are written as sibling elements with no wrapper, because the
 * XmlElement attribute sits on the collection field. __AdmInstrukser has no wrapper property and
 * is set through the field itself.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AvtaleOmAdmLegemidler", IsNullable=false)]
    public class AvtaleOmAdmLegemidler : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.ITiltaksbeskrivelseCollectionParent {
        
        /// <summary>
        /// Enumerator cached and reused by CollectionHelper.GetEnumerator for
        /// TiltaksbeskrivelseEnum.
        /// </summary>
        System.Collections.IEnumerator tiltaksbeskrivelseEnum;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator TiltaksbeskrivelseEnum 
        {
            // The cache field is passed by ref, so CollectionHelper can keep or replace the stored
            // enumerator between reads of this property.
            get { return CollectionHelper.GetEnumerator(this.TiltaksbeskrivelseCollection, ref this.tiltaksbeskrivelseEnum); }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="AvtaleAdmLegemidler", IsNullable = false)]
        public bool __AvtaleAdmLegemidler;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AvtaleAdmLegemidlerSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="boolean", ElementName="AvtaleAdmMultidose", IsNullable = false)]
        public bool __AvtaleAdmMultidose;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __AvtaleAdmMultidoseSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", ElementName="Merknad", IsNullable = false)]
        public string __Merknad;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(AdmInstrukser), ElementName="AdmInstrukser", IsNullable = false)]
        public AdmInstrukser __AdmInstrukser;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, Type = typeof(Tiltaksbeskrivelse), ElementName="Tiltaksbeskrivelse")]
        public TiltaksbeskrivelseCollection __TiltaksbeskrivelseCollection;

        /// <summary>
        /// Setting copies through CollectionHelper.Copy, so later changes to the caller's
        /// collection object do not affect this one.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection
        {
            // Returns the serialized field itself, not a copy, so items added through the returned
            // collection are written out.
            get { return this.__TiltaksbeskrivelseCollection; }
            // The copy lands in the same field the serializer uses, so the setter's value is what
            // gets written.
            set { CollectionHelper.Copy(value, ref this.__TiltaksbeskrivelseCollection); }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AvtaleAdmLegemidler {
            get {
                // An absent element reads as false here, the same as an explicit false; only
                // __AvtaleAdmLegemidlerSpecified, which XmlSerializer sets when the element is
                // present, tells the two apart.
                return this.__AvtaleAdmLegemidler;
            }
            // The Specified flag makes the serializer write this element, including a false value.
            set {
                this.__AvtaleAdmLegemidler = value;
                // No property path clears the flag again; to drop the element once set,
                // __AvtaleAdmLegemidlerSpecified must be reset directly.
                this.__AvtaleAdmLegemidlerSpecified = true;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool AvtaleAdmMultidose {
            get {
                // As with AvtaleAdmLegemidler, false may mean the element was missing; check
                // __AvtaleAdmMultidoseSpecified.
                return this.__AvtaleAdmMultidose;
            }
            // Same as AvtaleAdmLegemidler: without the flag, AvtaleAdmMultidose is not written.
            set {
                this.__AvtaleAdmMultidose = value;
                this.__AvtaleAdmMultidoseSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Merknad
        {
            get { return this.__Merknad; }
            // There is no Specified flag here; a null value leaves the Merknad element out, since
            // IsNullable is false.
            set { this.__Merknad = value; }
        }
    }
}
