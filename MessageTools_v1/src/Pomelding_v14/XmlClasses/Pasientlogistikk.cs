/*
 * Maps a Pasientlogistikk root element onto an object for XmlSerializer. The public
 * double-underscore fields hold the data and carry the element mapping. The overridden base-class
 * properties below are marked XmlIgnore and only read or write those same fields, so each element
 * is written once. The list properties present the typed collections as ArrayList, and their
 * setters pass the incoming list and the backing field (by ref) to CollectionHelper.Copy. The five
 * message sections at the end of the field list have fields but no property in this class.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml;
    using System.Xml.Schema;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    /// <summary>
    /// The root element sets no Namespace of its own, unlike most child elements, which name the
    /// component namespace explicitly. Serializable allows the type to take part in runtime
    /// serialization as well as XML serialization.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("Pasientlogistikk" , IsNullable=false)]
    public class Pasientlogistikk : PomeldingBase, IParorendeForesattCollectionParent, IKontaktpersonHelsepersonellCollectionParent, IAnsvarForRapportCollectionParent,  ISendtDokumentCollectionParent
    {
        
        /// <summary>
        /// XmlSerializer reads and writes these public fields, not the properties. EditorBrowsable
        /// Advanced hides them from default IntelliSense listings. IsNullable=false makes a null
        /// field produce no element at all rather than an xsi:nil element. The Qualified form with
        /// this Namespace places the element in the component namespace.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("InformasjonOmForsendelsen", typeof(InformasjonOmForsendelsen), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public InformasjonOmForsendelsen __InformasjonOmForsendelsen;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("TilleggsopplysningPasient", typeof(TilleggsopplysningPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public TilleggsopplysningPasient __TilleggsopplysningPasient;
        
        /// <summary>
        /// XmlElement on a collection field with an item type writes each entry as a repeated
        /// ParorendeForesatt element directly under the root, with no wrapping list element. An
        /// empty or null collection therefore adds nothing to the output.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("ParorendeForesatt", typeof(ParorendeForesatt), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public ParorendeForesattCollection __ParorendeForesattCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("KontaktpersonHelsepersonell", typeof(KontaktpersonHelsepersonell), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public KontaktpersonHelsepersonellCollection __KontaktpersonHelsepersonellCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("AnsvarForRapport", typeof(AnsvarForRapport), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public AnsvarForRapportCollection __AnsvarForRapportCollection;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("SendtDokument", typeof(SendtDokument), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds/po/poKomponent/2008-02-20")]
        public SendtDokumentCollection __SendtDokumentCollection;
        
        /// <summary>
        /// These five fields set no Namespace, so their elements take the namespace of the
        /// enclosing element rather than the component namespace used by the fields above. No
        /// property in this class exposes them, so callers reach them through the fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("OrienteringOmDod", typeof(OrienteringOmDod), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OrienteringOmDod __OrienteringOmDod;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("MeldingOmUtskrevetPasient", typeof(MeldingOmUtskrevetPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MeldingOmUtskrevetPasient __MeldingOmUtskrevetPasient;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("MeldingUtskrivningsklarPasient", typeof(MeldingUtskrivningsklarPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MeldingUtskrivningsklarPasient __MeldingUtskrivningsklarPasient;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("AvmeldingUtskrivningsklarPasient", typeof(AvmeldingUtskrivningsklarPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public AvmeldingUtskrivningsklarPasient __AvmeldingUtskrivningsklarPasient;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("MeldingInnlagtPasient", typeof(MeldingInnlagtPasient), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public MeldingInnlagtPasient __MeldingInnlagtPasient;
        
        /// <summary>
        /// XmlIgnore stops the serializer from writing this ArrayList view as a second copy of the
        /// ParorendeForesatt elements. The getter returns the typed field as is, which compiles
        /// only because that collection type converts to ArrayList.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList ParorendeForesattCollection
        {
            get
            {
                return __ParorendeForesattCollection;
            }
            set
            {
                // The field is passed by ref so CollectionHelper.Copy can set the typed backing
                // field from a plain ArrayList. A direct assignment of value to the typed field
                // would not compile without a cast.
                CollectionHelper.Copy<ParorendeForesattCollection>(value, ref __ParorendeForesattCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList KontaktpersonHelsepersonellCollection
        {
            get
            {
                return __KontaktpersonHelsepersonellCollection;
            }
            set
            {
                // Same get and Copy pattern as the relatives list, so the getter and the
                // serialized elements both reflect whatever the helper left in the field.
                CollectionHelper.Copy<KontaktpersonHelsepersonellCollection>(value, ref __KontaktpersonHelsepersonellCollection);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList AnsvarForRapportCollection
        {
            get
            {
                return __AnsvarForRapportCollection;
            }
            set
            {
                CollectionHelper.Copy<AnsvarForRapportCollection>(value, ref __AnsvarForRapportCollection);
            }
        }

        /// <summary>
        /// The property name SendDokumentCollection pairs with the SendtDokument field and element.
        /// It follows the same Copy pattern as the other lists.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override System.Collections.ArrayList SendDokumentCollection
        {
            get { return __SendtDokumentCollection; }
            set { CollectionHelper.Copy<SendtDokumentCollection>(value, ref __SendtDokumentCollection);}
        }

        /// <summary>
        /// Single-object sections need no helper: the override assigns the reference directly.
        /// Setting it to null removes the element from the serialized output, because IsNullable is
        /// false on the field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override InformasjonOmForsendelsen InformasjonOmForsendelsen
        {
            get { return __InformasjonOmForsendelsen; }
            set { __InformasjonOmForsendelsen = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override TilleggsopplysningPasient TilleggsopplysningPasient
        {
            get { return __TilleggsopplysningPasient; }
            set { __TilleggsopplysningPasient = value; }
        }
    }
}
