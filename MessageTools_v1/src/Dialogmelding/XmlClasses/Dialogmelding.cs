/*
 * XmlSerializer-mapped classes for the dialog message root and its request element. The
 * double-underscore fields carry the element mappings and are marked as advanced for the editor;
 * XmlIgnore properties wrap the fields that need extra behaviour. Each date field is paired with a
 * Specified flag that controls whether it is written. Foresporsel implements
 * IRollerRelatertNotatCollectionParent, exposing its role collection and a cached enumerator that
 * DialogmeldingHandler uses to walk roles one call at a time.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
	using System.Xml.Serialization;
	using System.  ComponentModel;
	using System.Xml;
	using System.Xml.Schema;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
	
	
	[System.Xml.Serialization.XmlRootAttribute(ElementName="Dialogmelding", IsNullable=false)]
	[System.SerializableAttribute()]
	public class Dialogmelding : ConvertToTypeBase 
	{
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="SakstypeKodet", IsNullable=false, Form=XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public CV __SakstypeKodet; 
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Sakstype", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Sakstype; 
		
		/// <summary>
		/// XmlElement on a collection field writes each item as a repeated Foresporsel element
		/// directly under the root, with no wrapper element; a null collection writes nothing.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Foresporsel), ElementName="Foresporsel", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ForesporselCollection __ForesporselCollection;
		
		/// <summary>
		/// Serialized the same way as the request collection, as repeated Notat elements directly
		/// under the root.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Type=typeof(Notat), ElementName="Notat", IsNullable=false, Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NotatCollection __NotatCollection;
	}
    
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Foresporsel", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Foresporsel : IRollerRelatertNotatCollectionParent
    {
        /// <summary>
        /// Caches the enumerator so that the position reached in one handler call carries into the
        /// next; it is built from whatever collection exists on first read.
        /// </summary>
        [XmlIgnore]
        private IEnumerator _rollerRelatertNotatEnumerator;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "TypeForesp", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __TypeForesp;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Sporsmal", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Sporsmal;

        /// <summary>
        /// Maps to the element name "Formål", which differs from the field name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "Formål", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __Formal;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Begrunnelse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __Begrunnelse;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CS), ElementName = "Hastegrad", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Hastegrad;

        /// <summary>
        /// DataType "date" keeps only the date part when the value is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "FraDato", DataType = "date", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __FraDato;

        /// <summary>
        /// XmlSerializer writes __FraDato only when this flag is true and sets it when the element
        /// is read; __TilDatoSpecified works the same way for __TilDato.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __FraDatoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TilDato", DataType = "date", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __TilDato;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __TilDatoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(CV), ElementName = "TypeJournalinfo", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CV __TypeJournalinfo;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "DokIdForesp", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __DokIdForesp;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(RollerRelatertNotat), ElementName = "RollerRelatertNotat", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public RollerRelatertNotatCollection __RollerRelatertNotatCollection;

        [XmlIgnore]
        public RollerRelatertNotatCollection RollerRelatertNotatCollection
        {
            get { return __RollerRelatertNotatCollection; }
            set { __RollerRelatertNotatCollection = value; }
        }

        /// <summary>
        /// Returns null when there is no role collection, which TargetNextRollerRelatertNotat
        /// treats as having no roles.
        /// </summary>
        [XmlIgnore]
        public System.Collections.IEnumerator RollerRelatertNotatEnumerator
        {
            get 
            {
                if (__RollerRelatertNotatCollection == null)
                    return null;
                if (_rollerRelatertNotatEnumerator == null)
                    _rollerRelatertNotatEnumerator = __RollerRelatertNotatCollection.GetEnumerator();
                return _rollerRelatertNotatEnumerator; 
            }
        }

        [XmlIgnore]
        public System.DateTime FraDato
        {
            get { return __FraDato; }
            // Setting the date through this property also marks it as specified; assigning
            // __FraDato directly does not.
            set { __FraDato = value; __FraDatoSpecified = true; }
        }

        [XmlIgnore]
        public System.DateTime TilDato
        {
            get { return __TilDato; }
            set { __TilDato = value; __TilDatoSpecified = true; }
        }

        /// <summary>
        /// Both dates start at the current time, but their flags stay false, so those values are
        /// neither serialized nor returned by GetForesporsel unless the dates are set through the
        /// properties or read from XML.
        /// </summary>
        public Foresporsel()
        {
            __FraDato = System.DateTime.Now;
            __TilDato = System.DateTime.Now;
        }
    }
}
