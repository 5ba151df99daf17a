/*
 * Declares the XmlSerializer classes for persons in a Sysvak search response: Vaksinand extends
 * Person2 with its vaccinations and missing vaccinations, and three typed ArrayList subclasses
 * hold Vaksinand, Vaksinasjon and ManglendeVaksinering items. Each of the person's two collections
 * is serialized through a public field whose XmlElement attribute writes every item as a repeated
 * element directly under the person. XmlIgnore properties expose the same objects without a second
 * copy in the XML. Enumerators over the person's two collections are kept in private fields and
 * handed by ref to CollectionHelper.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses
{

    /// <summary>
    /// The XmlType name fixes the schema type name as Vaksinand for the serializer.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Vaksinand")]
    public class Vaksinand : Person2, IVaksinasjonCollectionParent, IManglendeVaksineringCollectionParent
    {
        /// <summary>
        /// With XmlElement on a collection field, each Vaksinasjon is written as its own qualified
        /// element with no wrapping element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Vaksinasjon", typeof(Vaksinasjon), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public VaksinasjonCollection __VaksinasjonCollection;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute("ManglendeVaksinering", typeof(ManglendeVaksinering), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public ManglendeVaksineringCollection __ManglendeVaksineringCollection;

        /// <summary>
        /// Enumerator kept between reads of VaksinasjonCollectionEnum; XmlSerializer ignores it
        /// because it is private.
        /// </summary>
        private System.Collections.IEnumerator _vaksinasjonsEnum;

        private System.Collections.IEnumerator _manglendeVaksineringEnum;

        [XmlIgnore]
        public System.Collections.IEnumerator VaksinasjonCollectionEnum
        {
            // Passes the field by ref so CollectionHelper can create or reuse the enumerator and
            // store it back.
            get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__VaksinasjonCollection, ref _vaksinasjonsEnum); }
        }

        /// <summary>
        /// Same object as __VaksinasjonCollection; XmlIgnore keeps the serializer from writing the
        /// items a second time.
        /// </summary>
        [XmlIgnore]
        public VaksinasjonCollection VaksinasjonCollection
        {
            get { return __VaksinasjonCollection; }
            set { __VaksinasjonCollection = value; }
        }

        [XmlIgnore]
        public System.Collections.IEnumerator ManglendeVaksineringFieldCollectionEnum
        {
            // Counterpart of VaksinasjonCollectionEnum for __ManglendeVaksineringCollection, held
            // in _manglendeVaksineringEnum.
            get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(__ManglendeVaksineringCollection, ref _manglendeVaksineringEnum); }
        }

        [XmlIgnore]
        public ManglendeVaksineringCollection ManglendeVaksinering
        {
            get { return __ManglendeVaksineringCollection; }
            set { __ManglendeVaksineringCollection = value; }
        }
    }

    /// <summary>
    /// XmlSerializer reads an ICollection type's item type from its indexer and Add method, so the
    /// typed indexer and Add(Vaksinand) decide what it reads and writes.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class VaksinandCollection : System.Collections.ArrayList
    {
        /// <summary>
        /// Returns the added item so the caller can fill it in after adding.
        /// </summary>
        public Vaksinand Add(Vaksinand obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a new empty person and returns it.
        /// </summary>
        public Vaksinand Add()
        {
            return Add(new Vaksinand());
        }

        /// <summary>
        /// ArrayList.Insert throws ArgumentOutOfRangeException when index is below 0 or above
        /// Count; index equal to Count appends.
        /// </summary>
        public void Insert(int index, Vaksinand obj)
        {
            base.Insert(index, obj);
        }

        /// <summary>
        /// Removes the first item equal to obj and does nothing when none is found.
        /// </summary>
        public void Remove(Vaksinand obj)
        {
            base.Remove(obj);
        }

        /// <summary>
        /// The getter casts, so an item added through the untyped ArrayList members that is not a
        /// Vaksinand throws InvalidCastException here.
        /// </summary>
        public Vaksinand this[int index]
        {
            get { return (Vaksinand)base[index]; }
            set { base[index] = value; }
        }
    }

    /// <summary>
    /// Same typed-list pattern for CommonTypes Vaksinasjon items, the type of
    /// Vaksinand.__VaksinasjonCollection.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class VaksinasjonCollection : System.Collections.ArrayList
    {
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon obj)
        {
            base.Add(obj);
            return obj;
        }

        /// <summary>
        /// Appends a default-constructed Vaksinasjon and returns it for filling in.
        /// </summary>
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon Add()
        {
            return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon());
        }

        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon obj)
        {
            base.Remove(obj);
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon this[int index]
        {
            get { return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.Vaksinasjon)base[index]; }
            set { base[index] = value; }
        }
    }

    /// <summary>
    /// Same typed-list pattern for CommonTypes ManglendeVaksinering items, the type of
    /// Vaksinand.__ManglendeVaksineringCollection.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [Serializable]
    public class ManglendeVaksineringCollection : System.Collections.ArrayList
    {
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering obj)
        {
            base.Add(obj);
            return obj;
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering Add()
        {
            return Add(new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering());
        }

        public void Insert(int index, Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering obj)
        {
            base.Remove(obj);
        }

        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering this[int index]
        {
            // As in the other lists, a non-matching item stored through the untyped members fails
            // this cast.
            get { return (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses.ManglendeVaksinering)base[index]; }
            set { base[index] = value; }
        }
    }
}
