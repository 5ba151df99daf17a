/*
 * Maps the content of an assessment: what it concerns, keywords, an optional period, a
 * professional category and a repeated list of single assessments. Period dates follow the
 * Specified convention: the setters raise the flag so XmlSerializer writes the element, and the
 * UTC accessors convert to and from the stored local time. Keywords and single assessments are
 * read through enumerators that the shared collection helper builds from the raw fields and cached
 * slots.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InnholdVurdering", IsNullable = false)]
    public class InnholdVurdering : IStikkordCollectionParent
    {
        private IEnumerator _stikkordEnum;

        /// <summary>
        /// Separate cache from _stikkordEnum, so walking keywords and single assessments does not
        /// share enumerator state.
        /// </summary>
        private IEnumerator _enkeltvurderingEnum;

        #region Xml Properties

        [XmlElement(ElementName = "VurderingenGjelder", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public string __VurderingenGjelder;

        /// <summary>
        /// Keywords are repeated plain-string Stikkord elements, with no wrapper element.
        /// </summary>
        [XmlElement(Type = typeof(string), ElementName = "Stikkord", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public StikkordCollection __StikkordCollection;

        [XmlElement(ElementName = "FraDato", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __FraDato;

        [XmlIgnore]
        public bool __FraDatoSpecified;

        [XmlElement(ElementName = "TilDato", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __TilDato;

        [XmlIgnore]
        public bool __TilDatoSpecified;

        [XmlElement(Type = typeof(CS), ElementName = "KategoriHelsepersonell", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CS __KategoriHelsepersonell;

        /// <summary>
        /// Each Enkeltvurdering is serialized as its own repeated element.
        /// </summary>
        [XmlElement(Type = typeof(Enkeltvurdering), ElementName = "Enkeltvurdering", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public EnkeltvurderingCollection __EnkeltvurderingCollection;

        #endregion

        [XmlIgnore]
        public IEnumerator StikkordEnum
        {
            get { return Tools.CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum); }
            // Setting this replaces the cached slot that the next getter call passes to the
            // helper.
            set { _stikkordEnum = value; }
        }

        [XmlIgnore]
        public ArrayList StikkordCollection
        {
            get { return __StikkordCollection; }
            set { Tools.CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection); }
        }

        [XmlIgnore]
        public IEnumerator EnkeltvurderingEnum
        {
            // Uses the same helper call as StikkordEnum, but with this collection and its own
            // slot.
            get { return Tools.CollectionHelper.GetEnumerator(__EnkeltvurderingCollection, ref _enkeltvurderingEnum); }
            set { _enkeltvurderingEnum = value; }
        }

        [XmlIgnore]
        public string VurderingenGjelder
        {
            get { return __VurderingenGjelder; }
            set { __VurderingenGjelder = value; }
        }

        [XmlIgnore]
        public DateTime FraDato
        {
            get { return __FraDato; }
            set
            {
                __FraDato = value;
                __FraDatoSpecified = true;
            }
        }

        /// <summary>
        /// Returns the stored value converted to UTC, treating an Unspecified kind as local. The
        /// setter stores local time and marks the date as present.
        /// </summary>
        [XmlIgnore]
        public DateTime FraDatoUtc
        {
            get { return __FraDato.ToUniversalTime(); }
            set
            {
                __FraDato = value.ToLocalTime();
                __FraDatoSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime TilDato
        {
            get { return __TilDato; }
            set
            {
                __TilDato = value;
                __TilDatoSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime TilDatoUtc
        {
            // Only the date part is serialized, so a UTC value near midnight can land on a
            // different calendar day once it is stored as local time.
            get { return __TilDato.ToUniversalTime(); }
            set
            {
                __TilDato = value.ToLocalTime();
                __TilDatoSpecified = true;
            }
        }

        /// <summary>
        /// Both dates start at the current local time with their flags false, so an untouched
        /// instance writes neither date.
        /// </summary>
        public InnholdVurdering()
        {
            __FraDato = System.DateTime.Now;
            __TilDato = System.DateTime.Now;
        }
    }
}
