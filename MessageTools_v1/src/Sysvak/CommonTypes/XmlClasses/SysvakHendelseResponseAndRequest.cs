/*
 * Declares XmlSerializer-mapped classes for the Sysvak namespace: a processing result with three
 * boolean flags and a list of validation messages, a typed list for those messages, a residence
 * area built from four coded values, and a street address. Optional value-type elements follow the
 * serializer's "Specified" convention: a paired, ignored bool decides whether the element is
 * written and records whether it was read. The public properties set that flag along with the
 * value, so code that assigns the raw double-underscore fields directly must also set the flag, or
 * the element is dropped on output.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
    /// <summary>
    /// Maps to the Behandlingsresultat XML type; every element below is namespace-qualified in the
    /// sysvak namespace.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/sysvak", TypeName = "Behandlingsresultat")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class Behandlingsresultat
    {

        /// <summary>
        /// Written only when __HarValideringsFeilSpecified is true; a false value with the flag
        /// unset is omitted rather than written as false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HarValideringsFeil", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsFeil;

        /// <summary>
        /// XmlSerializer pairs the two by name, so this name must stay the field name plus
        /// "Specified"; after deserializing it is true only if the element was present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsFeilSpecified;

        [System.Xml.Serialization.XmlElementAttribute("HarValideringsAdvarsel", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsAdvarsel;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsAdvarselSpecified;

        [System.Xml.Serialization.XmlElementAttribute("HarValideringsInformasjon", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "boolean")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsInformasjon;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HarValideringsInformasjonSpecified;

        /// <summary>
        /// Holds enumerator state that ValideringsmeldingCollectionEnum passes to CollectionHelper
        /// by reference; being private, it is never serialized.
        /// </summary>
        private System.Collections.IEnumerator _valideringsmeldingEnum;

        /// <summary>
        /// With XmlElement on a collection, each entry becomes a repeated Valideringsmelding
        /// element directly inside Behandlingsresultat, with no wrapping element; a null collection
        /// writes no messages.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Valideringsmelding", typeof(Valideringsmelding), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValideringsmeldingCollection __ValideringsmeldingCollection;

        /// <summary>
        /// Read-only enumeration for callers; XmlIgnore keeps it out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator ValideringsmeldingCollectionEnum
        {
            get
            {
                // The field is passed by ref so the helper can store or replace the enumerator
                // there between reads.
                return CollectionHelper.GetEnumerator(__ValideringsmeldingCollection, ref _valideringsmeldingEnum); ;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HarValideringsFeil
        {
            get
            {
                return __HarValideringsFeil;
            }
            set
            {
                __HarValideringsFeil = value;
                // Setting the value through the property marks the element as present, so even
                // false is written; without this line the value would be omitted on serialization.
                __HarValideringsFeilSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HarValideringsAdvarsel
        {
            get
            {
                return __HarValideringsAdvarsel;
            }
            set
            {
                __HarValideringsAdvarsel = value;
                __HarValideringsAdvarselSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HarValideringsInformasjon
        {
            get
            {
                return __HarValideringsInformasjon;
            }
            set
            {
                __HarValideringsInformasjon = value;
                __HarValideringsInformasjonSpecified = true;
            }
        }
    }

    /// <summary>
    /// Typed wrapper over ArrayList so callers and the serializer handle Valideringsmelding
    /// entries, though the inherited ArrayList.Add(object) stays callable and accepts any type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class ValideringsmeldingCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Returns the same instance it appended, letting a caller fill it after adding.
        /// </summary>
        public Valideringsmelding Add(Valideringsmelding obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Creates an empty Valideringsmelding, appends it and returns it; on an empty list the new
        /// item lands at index 0 and Count becomes 1.
        /// </summary>
        public Valideringsmelding Add()
        {
            return this.Add(new Valideringsmelding());
        }

        public void Insert(int index, Valideringsmelding obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(Valideringsmelding obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// Declared with new, so it applies only through a ValideringsmeldingCollection reference;
        /// through an ArrayList reference the untyped base indexer is used.
        /// </summary>
        new public Valideringsmelding this[int index]
        {
            get
            {
                // Throws InvalidCastException if another type was stored through the base Add, and
                // ArgumentOutOfRangeException for an index outside 0 to Count minus 1.
                return (Valideringsmelding)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// Holds four optional CS-coded elements, Fylke, Kommune, Bydel and Poststed; being reference
    /// types they need no Specified flag, and a null field is left out of the XML.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/sysvak", TypeName = "Bostedsomrade")]
    public class Bostedsomrade
    {

        [System.Xml.Serialization.XmlElementAttribute("Fylke", typeof(CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Fylke;

        [System.Xml.Serialization.XmlElementAttribute("Kommune", typeof(CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Kommune;

        [System.Xml.Serialization.XmlElementAttribute("Bydel", typeof(CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Bydel;

        [System.Xml.Serialization.XmlElementAttribute("Poststed", typeof(CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Poststed;
    }

    /// <summary>
    /// Gatenavn and Bokstav are strings omitted when null, while Husnummer, being an int, needs the
    /// Specified flag to be optional.
    /// </summary>
    [Serializable]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.kith.no/xmlstds/sysvak", TypeName = "Gateadresse")]
    public class Gateadresse
    {

        [System.Xml.Serialization.XmlElementAttribute("Gatenavn", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Gatenavn;

        [System.Xml.Serialization.XmlElementAttribute("Husnummer", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Husnummer;

        /// <summary>
        /// Stays false unless set through the Husnummer property, set directly, or set by the
        /// deserializer finding the element; while false, __Husnummer is not written even if
        /// nonzero.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __HusnummerSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Bokstav", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.kith.no/xmlstds/sysvak", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Bokstav;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Husnummer
        {
            get
            {
                return __Husnummer;
            }
            set
            {
                // Assigning 0 through the property still marks the number present, so a Husnummer
                // of 0 is written rather than omitted.
                __Husnummer = value;
                __HusnummerSpecified = true;
            }
        }
    }
}
