/*
 * Holds the AvtaleOmAdmLegemidler element for XmlSerializer: two boolean elements with Specified
 * flags, a remark, an AdmInstrukser child and a Tiltaksbeskrivelse collection. The booleans are
 * written only after their property setters raise the flags. AdmInstrukser is created empty on
 * first read. The collection is set and enumerated through CollectionHelper, as in
 * AvmeldingUtskrivningsklarPasient.
 */
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses
{

	[System.Serializable()]
	[System.Xml.Serialization.XmlRootAttribute(ElementName = "AvtaleOmAdmLegemidler", IsNullable = false)]
	public class AvtaleOmAdmLegemidler : ITiltaksbeskrivelseCollectionParent {
		/// <summary>
		/// Enumerator state for TiltaksbeskrivelseEnum, passed by reference so
		/// CollectionHelper.GetEnumerator can store a new one.
		/// </summary>
		System.Collections.IEnumerator tiltaksbeskrivelseEnum;

        [System.Xml.Serialization.XmlElement(ElementName = "AvtaleAdmLegemidler", DataType = "boolean", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmLegemidler;

        /// <summary>
        /// XmlSerializer finds this flag by appending Specified to the field name. While it is
        /// false, the element is left out even if __AvtaleAdmLegemidler is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmLegemidlerSpecified;

        [System.Xml.Serialization.XmlElement(ElementName = "AvtaleAdmMultidose", DataType = "boolean", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmMultidose;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __AvtaleAdmMultidoseSpecified;

        /// <summary>
        /// Null leaves the Merknad element out, since IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Merknad", DataType = "string", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Merknad;

        [System.Xml.Serialization.XmlElement(Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AdmInstrukser), ElementName = "AdmInstrukser", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AdmInstrukser __AdmInstrukser;

        /// <summary>
        /// Each item is written as its own Tiltaksbeskrivelse element, with no Namespace given,
        /// unlike the TidsfestetHendelse collection.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Tiltaksbeskrivelse", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.Tiltaksbeskrivelse), ElementName = "Tiltaksbeskrivelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TiltaksbeskrivelseCollection __TiltaksbeskrivelseCollection;

        [System.Xml.Serialization.XmlIgnore]
        public System.Collections.IEnumerator TiltaksbeskrivelseEnum
        {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.TiltaksbeskrivelseCollection,ref this.tiltaksbeskrivelseEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.TiltaksbeskrivelseCollection TiltaksbeskrivelseCollection
        {
            get { return __TiltaksbeskrivelseCollection; }
            // Goes through CollectionHelper.Copy, which receives the field by reference and so
            // sets it itself.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<TiltaksbeskrivelseCollection>(value,ref __TiltaksbeskrivelseCollection); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AvtaleAdmLegemidler
        {
            get { return __AvtaleAdmLegemidler; }
            set
            {   __AvtaleAdmLegemidler=value;
                __AvtaleAdmLegemidlerSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool AvtaleAdmMultidose
        {
            get { return __AvtaleAdmMultidose; }
            set
            {   __AvtaleAdmMultidose=value;
                __AvtaleAdmMultidoseSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string Merknad
        {
            get { return __Merknad; }
            set {__Merknad = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AdmInstrukser AdmInstrukser
        {
            get { 
                // A read alone creates an empty AdmInstrukser, which is then serialized as an
                // element.
                if( __AdmInstrukser == null)
                {
                        __AdmInstrukser = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses.AdmInstrukser();
                }
                return __AdmInstrukser; 
            }
            set { __AdmInstrukser = value; }
        }

        /// <summary>
        /// Nothing is preset. Both booleans start false and unspecified, and the collection and
        /// AdmInstrukser stay null until they are set or read.
        /// </summary>
        public AvtaleOmAdmLegemidler() {
        }
    }
}
#pragma warning restore 1591
