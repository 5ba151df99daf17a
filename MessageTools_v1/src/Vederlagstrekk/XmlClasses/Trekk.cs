/*
 * Maps one Trekk element: the two codes are Kith CS values, Sats and Saldo are MO values, and
 * GyldigTomDato follows XmlSerializer's Specified convention, appearing only while
 * __GyldigTomDatoSpecified is true. The flag is XmlIgnore, so it is never written itself; on
 * reading, the serializer sets it when the element is present.
 */
using System;
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Trekk", IsNullable=false)]
    public class Trekk {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="KodeTrekktype", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __KodeTrekktype;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="KodeTrekkAlternativ", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __KodeTrekkAlternativ;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.MO), ElementName="Sats", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.MO __Sats;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.MO), ElementName="Saldo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.MO __Saldo;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GyldigTomDato", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime __GyldigTomDato;

        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __GyldigTomDatoSpecified;

        /// <summary>
        /// Assigning here also raises the flag, whereas setting __GyldigTomDato alone leaves the
        /// date out of the output; VederlagstrekkHandler.AddTrekk goes through this property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime GyldigTomDato
        {
            // Returns the stored field whether or not the flag is set, so a Trekk without a date
            // yields DateTime.MinValue here; GetTrekk checks the flag instead.
            get { return __GyldigTomDato; }
            // This property cannot clear the flag; to drop the date again, set
            // __GyldigTomDatoSpecified to false.
            set { __GyldigTomDato = value; __GyldigTomDatoSpecified = true; }
        }
    }
}
#pragma warning restore 1591
