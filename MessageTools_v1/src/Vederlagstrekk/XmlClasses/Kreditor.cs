/*
 * Maps the Kreditor element for XmlSerializer: each public field becomes one qualified child
 * element. The Address property lets handler code reach the Adresse element through the IAddress
 * interface. Any other IAddress implementation is converted into the Felleskomponent1 Address
 * type, which the serializer writes.
 */
using System;
#pragma warning disable 1591

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses {
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Kreditor", IsNullable=false)]
    public class Kreditor : IAddressParent {
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TSSId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __TSSId;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident), ElementName="OrgNr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Ident __OrgNr;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Navn", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Navn;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Address), ElementName="Adresse", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses.Address __Adresse;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Ref", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Ref;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Kontonr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Kontonr;
        
        /// <remarks/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "KID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __KID;

        /// <summary>
        /// Kept out of the XML because the same object is written through __Adresse.
        /// </summary>
        [XmlIgnore]
        public IAddress Address { 
			get { return __Adresse; } 
			set 
			{ 
				// An Address instance is stored as the same reference; any other IAddress yields
				// null from the as-cast and is converted below.
				__Adresse = value as Felleskomponent1.XmlClasses.Address;
				// The value != null test keeps a null assignment as a plain clear of the Adresse
				// element.
				if(__Adresse == null && value != null)
				{
                	// The cast throws InvalidCastException when the given IAddress does not also
                	// implement IConvertToType.
                	__Adresse = ((IConvertToType)value).ConvertToType<Felleskomponent1.XmlClasses.Address>();
				}
			} 
        }

		/// <summary>
		/// Returns a new, unattached Address; it becomes part of the Kreditor only once it is
		/// assigned through Address.
		/// </summary>
		public IAddress CreateAddress()
		{
			return new Felleskomponent1.XmlClasses.Address();
		}
	}
}
#pragma warning restore 1591
