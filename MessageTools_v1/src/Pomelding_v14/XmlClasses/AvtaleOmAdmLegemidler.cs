/*
 * Maps the AvtaleOmAdmLegemidler element: two boolean flags that use the Specified pattern, a
 * remark, an AdmInstrukser child and a repeated Tiltaksbeskrivelse list. The list is exposed
 * through ITiltaksbeskrivelseCollectionParent. Unlike the collection getter in
 * AvmeldingUtskrivningsklarPasient, this getter does not create the list, so it stays null until
 * it is assigned or filled by deserialization.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [global::System.Serializable()]
    [XmlRoot(ElementName = "AvtaleOmAdmLegemidler", IsNullable = false)]
    public class AvtaleOmAdmLegemidler : ITiltaksbeskrivelseCollectionParent
    {


        /// <summary>
        /// Enumerator state that CollectionHelper.GetEnumerator keeps across reads of
        /// TiltaksbeskrivelseEnum.
        /// </summary>
        private System.Collections.IEnumerator tiltaksbeskrivelseEnum;

        #region Fields
        [XmlElement(ElementName = "AvtaleAdmLegemidler", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmLegemidler;

        /// <summary>
        /// Controls whether __AvtaleAdmLegemidler is written. Only the property setter raises it
        /// here, and deserialization sets it when the element is present.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmLegemidlerSpecified;

        [XmlElement(ElementName = "AvtaleAdmMultidose", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "boolean")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmMultidose;

        /// <summary>
        /// Same role for __AvtaleAdmMultidose.
        /// </summary>
        [XmlIgnore()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmMultidoseSpecified;

        [XmlElement(ElementName = "Merknad", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Merknad;

        /// <summary>
        /// Has no wrapping property, so callers read and assign this field directly; a null value
        /// omits the element.
        /// </summary>
        [XmlElement(Type = typeof(AdmInstrukser), ElementName = "AdmInstrukser", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses.AdmInstrukser __AdmInstrukser;

        [XmlElement(Type = typeof(Tiltaksbeskrivelse), ElementName = "Tiltaksbeskrivelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses.TiltaksbeskrivelseCollection __TiltaksbeskrivelseCollection;
        #endregion

        #region ITiltaksbeskrivelseCollectionParent Members

        [XmlIgnore()]
        public System.Collections.IEnumerator TiltaksbeskrivelseEnum
        {
            get
            {
                // Passes the current collection, which may be null, to
                // CollectionHelper.GetEnumerator.
                return CollectionHelper.GetEnumerator(this.TiltaksbeskrivelseCollection, ref tiltaksbeskrivelseEnum);
            }
        }

        [XmlIgnore()]
        public TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection
        {
            get
            {
                // Returns null on a new object, so callers must assign a collection before adding
                // to it.
                return this.__TiltaksbeskrivelseCollection;
            }
            set
            {
                CollectionHelper.Copy(value, ref __TiltaksbeskrivelseCollection);
            }
        }

        #endregion

        #region Properties
        [XmlIgnore()]
        public bool AvtaleAdmLegemidler
        {
            get
            {
                return this.__AvtaleAdmLegemidler;
            }
            set
            {
                // Assigning false still sets the flag, so an explicit false element is written.
                this.__AvtaleAdmLegemidler = value;
                this.__AvtaleAdmLegemidlerSpecified = true;
            }
        }

        [XmlIgnore()]
        public bool AvtaleAdmMultidose
        {
            get
            {
                return this.__AvtaleAdmMultidose;
            }
            set
            {
                this.__AvtaleAdmMultidose = value;
                this.__AvtaleAdmMultidoseSpecified = true;
            }
        }

        [XmlIgnore()]
        public string Merknad
        {
            get
            {
                return this.__Merknad;
            }
            set
            {
                // A null value leaves the Merknad element out, since strings have no Specified
                // flag.
                this.__Merknad = value;
            }
        }
        #endregion

    }
}
