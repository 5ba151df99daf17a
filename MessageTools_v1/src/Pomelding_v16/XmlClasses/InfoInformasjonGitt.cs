/*
 * Serializes a list of InformasjonGitt elements and exposes it through a collection property and
 * an enumerator property; it implements no parent interface.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoInformasjonGitt", IsNullable=false)]
    public class InfoInformasjonGitt {

        /// <summary>
        /// Enumerator kept between calls and passed by reference, so the helper may assign it.
        /// </summary>
        IEnumerator _informasjonGittEnum;
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public IEnumerator InformasjonGittEnum {
            get {
                return CollectionHelper.GetEnumerator(this.InformasjonGittCollection, ref this._informasjonGittEnum);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(InformasjonGitt), ElementName="InformasjonGitt", IsNullable = false)]
        public InformasjonGittCollection __InformasjonGittCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public InformasjonGittCollection InformasjonGittCollection
        {
            // Returns the field without initialising it, so until a list is assigned or read from
            // XML it is null, and InformasjonGittEnum hands that null to the helper.
            get { return this.__InformasjonGittCollection; }
            set { CollectionHelper.Copy(value, ref this.__InformasjonGittCollection); }
        }
    }
}
