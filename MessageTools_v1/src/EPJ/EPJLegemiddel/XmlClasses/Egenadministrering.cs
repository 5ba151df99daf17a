/*
 * Maps the Egenadministrering XML element to an object shaped like AdmAvHelsepersonell, except
 * that it has no AdmStatus and carries UtlevertLegemiddel entries in a collection field instead of
 * an AdministrertLegemiddel element. XmlSerializer works only on the public double-underscore
 * fields. The XmlIgnore properties wrap those fields: HealthcareProfessional reads and writes
 * __AdministrertAv and converts foreign implementations, and UtlevertLegemiddelCollection creates
 * the collection on first read. UtlevertLegemiddelEnumerator reads the field directly, so it sees
 * null until that getter, the setter or deserialization has filled it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.XmlClasses {
    using System.Xml.Serialization;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    [System.SerializableAttribute()]
    [XmlRoot(ElementName="Egenadministrering", IsNullable = false)]
    public class Egenadministrering : IForskrivningsinfoParent, IHealthcareProfessionalParent
    {
        
        [XmlElement(ElementName="AdmEnkeltdose", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(PQ))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public PQ __AdmEnkeltdose;
        
        [XmlElement(ElementName="AdmStart", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(TS))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public TS __AdmStart;
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="AdmSlutt", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(TS))]
        public TS __AdmSlutt;
        
        [XmlElement(ElementName="AdministrertAv", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(HealthcareProfessional))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public HealthcareProfessional __AdministrertAv;

        /// <summary>
        /// Serialized under the UtlevertLegemiddel element name with UtlevertLegemiddel as the
        /// declared item type. It stays null after construction until the lazy getter, the setter
        /// or deserialization assigns it.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName="UtlevertLegemiddel", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(UtlevertLegemiddel))]
        public UtlevertLegemiddelCollection __UtlevertLegemiddelCollection;

        [XmlElement(ElementName="Forskrivningsinfo", IsNullable = false, Form=XmlSchemaForm.Qualified, Type=typeof(Forskrivningsinfo))]
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Forskrivningsinfo __Forskrivningsinfo;

        [XmlIgnore]
        public Forskrivningsinfo Forskrivningsinfo
        {
            get
            {
                return __Forskrivningsinfo;
            }
            set
            {
                __Forskrivningsinfo = value;
            }
        }

        /// <summary>
        /// Passed by ref to CollectionHelper.GetEnumerator so that the helper can keep an
        /// enumerator here between calls. Being private, it is never serialized.
        /// </summary>
        private IEnumerator _utlevertLegemiddelEnumerator;
        [XmlIgnoreAttribute()]
        public IEnumerator UtlevertLegemiddelEnumerator { get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__UtlevertLegemiddelCollection, ref _utlevertLegemiddelEnumerator); } }

        [XmlIgnoreAttribute()]
        public IHealthcareProfessional HealthcareProfessional
        {
            get
            {
                return this.__AdministrertAv;
            }
            set
            {
                // Same rule as the other parent classes: a HealthcareProfessional or null is
                // stored directly, and null omits the element.
                if (value is HealthcareProfessional || value == null)
                {
                    this.__AdministrertAv = value as HealthcareProfessional;
                }
                else
                {
                    // Values that are not HealthcareProfessional must implement IConvertToType, or
                    // the cast throws InvalidCastException; the converted result is stored.
                    this.__AdministrertAv = ((IConvertToType)value).ConvertToType<HealthcareProfessional >();
                }
            }
        }

        /// <summary>
        /// Returns a detached instance; assign it through HealthcareProfessional to place it in
        /// __AdministrertAv.
        /// </summary>
        public IHealthcareProfessional CreateHealthcareProfessional() { return new HealthcareProfessional(); }

        [XmlIgnoreAttribute()]
        public UtlevertLegemiddelCollection UtlevertLegemiddelCollection{
            get
            {
                // Lazy creation lets callers add entries without a null check. After any read the
                // field is non-null, so an empty collection rather than null reaches the
                // serializer.
                if (this.__UtlevertLegemiddelCollection == null) { this.__UtlevertLegemiddelCollection = new UtlevertLegemiddelCollection(); }
                return this.__UtlevertLegemiddelCollection;
            }
            // Null may be assigned; the next get then replaces it with a new collection.
            set{ this.__UtlevertLegemiddelCollection = value; }
        }

    }
}
