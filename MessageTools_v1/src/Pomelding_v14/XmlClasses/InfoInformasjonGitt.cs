/*
 * Maps the InfoInformasjonGitt element as a repeated list of InformasjonGitt entries, with no
 * parent interface. The property returns the field as is, which is null until assigned or
 * deserialized, and its setter passes the new list to CollectionHelper.Copy. InformasjonGittEnum
 * builds an enumerator over whatever the property returns and keeps its state in
 * _informasjonGittEnum.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "InfoInformasjonGitt", IsNullable = false)]
    [global::System.Serializable()]
    public class InfoInformasjonGitt
    {
        private System.Collections.IEnumerator _informasjonGittEnum;

        #region Fields
        /// <summary>
        /// Each list item is written as one repeated InformasjonGitt element; a null list writes
        /// none.
        /// </summary>
        [XmlElement(Type = typeof(InformasjonGitt), ElementName = "InformasjonGitt", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public InformasjonGittCollection __InformasjonGittCollection;
        #endregion

        #region Properties

        [XmlIgnore()]
        public System.Collections.IEnumerator InformasjonGittEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.InformasjonGittCollection, ref _informasjonGittEnum);
            }
        }

        [XmlIgnore()]
        public InformasjonGittCollection InformasjonGittCollection
        {
            get
            {
                return this.__InformasjonGittCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __InformasjonGittCollection);
            }
        }

        #endregion
    }

}
