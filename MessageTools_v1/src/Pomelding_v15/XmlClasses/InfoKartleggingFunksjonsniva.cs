/*
 * Models three XML children: a single SamletVurderingFunksjonsniva, a repeated KartlagtFunksjon
 * list and a single Ansvarlig, each in a public field that XmlSerializer reads and writes. The
 * properties treat a missing value differently: SamletVurderingFunksjonsniva and
 * KartlagtFunksjonCollection create an empty instance on first read, while Ansvarlig returns null.
 * KartlagtFunksjonEnum reads the raw list field, not the lazy property, so it sees null until the
 * list is read, set or deserialized. It keeps its enumerator state in _kartlagtFunksjonEnum
 * through CollectionHelper.GetEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses {
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

    /// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("InfoKartleggingFunksjonsniva", IsNullable=false)]
	[System.Serializable()]
    public class InfoKartleggingFunksjonsniva
        : IAnsvarligParent {
        /// <summary>
        /// Cached enumerator state for KartlagtFunksjonEnum.
        /// </summary>
        private System.Collections.IEnumerator _kartlagtFunksjonEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SamletVurderingFunksjonsniva), ElementName="SamletVurderingFunksjonsniva", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.SamletVurderingFunksjonsniva __SamletVurderingFunksjonsniva;

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KartlagtFunksjon), ElementName="KartlagtFunksjon", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.KartlagtFunksjonCollection __KartlagtFunksjonCollection;

		/// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Ansvarlig), ElementName="Ansvarlig", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.Ansvarlig __Ansvarlig;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Ansvarlig Ansvarlig {
            get {
                // Null when absent; unlike SamletVurderingFunksjonsniva, no default is created.
                return this.__Ansvarlig;
            }
            // Assigning null removes the Ansvarlig element; no copy or conversion is made.
            set {
                this.__Ansvarlig = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator KartlagtFunksjonEnum {
            // The cached enumerator is passed by reference, so the helper can reuse or replace it
            // on later reads.
            get {
                // Uses the raw field, so enumerating before KartlagtFunksjonCollection is read
                // passes null to the helper.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__KartlagtFunksjonCollection, ref _kartlagtFunksjonEnum);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.SamletVurderingFunksjonsniva SamletVurderingFunksjonsniva {
            get {
                // Reading creates an empty SamletVurderingFunksjonsniva that will then be
                // serialized.
                if (this.__SamletVurderingFunksjonsniva == null) {
                    // An instance is created only when the field is null, so deserialized content
                    // is never overwritten here.
                    this.__SamletVurderingFunksjonsniva = new SamletVurderingFunksjonsniva();
                }
                // Later reads return this same instance until the setter replaces it.
                return this.__SamletVurderingFunksjonsniva;
            }
            // A null assignment drops the element until the getter is read again, which recreates
            // an empty one.
            set {
                this.__SamletVurderingFunksjonsniva = value;
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.KartlagtFunksjonCollection KartlagtFunksjonCollection {
            get {
                // Reading creates an empty collection; XmlSerializer writes nothing for an empty
                // list.
                if (this.__KartlagtFunksjonCollection == null) {
                    // Example: on a new object, reading KartlagtFunksjonCollection and adding two
                    // items gives a field with two entries, and serialization writes two
                    // KartlagtFunksjon elements.
                    this.__KartlagtFunksjonCollection = new global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.KartlagtFunksjonCollection();
                }
                // The returned instance is the field itself, so adding to it changes what is
                // serialized.
                return this.__KartlagtFunksjonCollection;
            }
            set {
                // Stored directly, unlike the Copy-based setters in sibling classes, so the
                // caller's instance is shared.
                this.__KartlagtFunksjonCollection = value;
            }
        }
    }
}
