/*
 * Serializes a list of InformasjonGitt elements from the public __InformasjonGittCollection field.
 * The typed collection property returns that field as is and sets it through
 * CollectionHelper.Copy. InformasjonGittEnum passes the same collection, with the cached
 * _informasjonGittEnum field, to CollectionHelper.GetEnumerator. Nothing creates the list lazily,
 * so it stays null until it is set or deserialized.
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
	[System.Xml.Serialization.XmlRootAttribute("InfoInformasjonGitt", IsNullable=false)]
	[System.Serializable()]
    public class InfoInformasjonGitt {
        /// <summary>
        /// Cached enumerator state for InformasjonGittEnum.
        /// </summary>
        private System.Collections.IEnumerator _informasjonGittEnum;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(InformasjonGitt), ElementName="InformasjonGitt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InformasjonGittCollection __InformasjonGittCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator InformasjonGittEnum {
            // Passing _informasjonGittEnum by reference lets the helper keep an enumerator across
            // reads of this property.
            get {
                // No collection is created here, so a null collection reaches the helper.
                return global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.InformasjonGittCollection, ref _informasjonGittEnum);
            }
        }

		/// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InformasjonGittCollection InformasjonGittCollection {
            // Reading leaves the field untouched, so it can be tested for null to see whether any
            // InformasjonGitt was present.
            get {
                // Null until assigned or read from XML.
                return this.__InformasjonGittCollection;
            }
            // CollectionHelper.Copy decides whether the field ends up as the caller's instance, so
            // reassign after changing the list instead of relying on a shared reference.
            set {
                // Even though the types match, the value goes through CollectionHelper.Copy
                // instead of being stored directly.
                global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.InformasjonGittCollection>(value, ref this.__InformasjonGittCollection);
            }
        }
    }
}
