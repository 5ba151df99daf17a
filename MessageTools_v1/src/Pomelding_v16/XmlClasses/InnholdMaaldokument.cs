/*
 * Maps the content of a goal document for XmlSerializer: goal and expected degree of achievement
 * as coded values, a description, a professional category, three optional dates and a repeated
 * list of keywords. Each date has local and UTC accessors, and every date setter raises the
 * matching Specified flag, since XmlSerializer writes an optional value-type element only when
 * that flag is true. Keywords are exposed to IStikkordCollectionParent both as a collection and as
 * an enumerator, both handled by the shared collection helper.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InnholdMaaldokument", IsNullable = false)]
    public class InnholdMaaldokument : IStikkordCollectionParent
    {
        private IEnumerator _stikkordEnum;

        #region Xml Properties

        [XmlElement(Type = typeof(CV), ElementName = "MaalForventetResultat", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CV __MaalForventetResultat;

        [XmlElement(Type = typeof(CV), ElementName = "ForventetGradMaaloppnaaelse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CV __ForventetGradMaaloppnaaelse;
        
        [XmlElement(ElementName = "Beskrivelse", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public string __Beskrivelse;

        [XmlElement(Type = typeof(CS), ElementName = "KategoriHelsepersonell", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public CS __KategoriHelsepersonell;

        /// <summary>
        /// Written as a date only. Together with __ForventesOppnaaddSpecified, it forms an optional
        /// element that is absent while the flag is false.
        /// </summary>
        [XmlElement(ElementName = "ForventesOppnaadd", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __ForventesOppnaadd;

        [XmlIgnore]
        public bool __ForventesOppnaaddSpecified;

        [XmlElement(ElementName = "FraDato", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __FraDato;

        [XmlIgnore]
        public bool __FraDatoSpecified;

        [XmlElement(ElementName = "TilDato", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "date")]
        public DateTime __TilDato;

        [XmlIgnore]
        public bool __TilDatoSpecified;

        /// <summary>
        /// Each keyword is a plain string written as its own repeated Stikkord element.
        /// </summary>
        [XmlElement(Type = typeof(string), ElementName = "Stikkord", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string")]
        public StikkordCollection __StikkordCollection;

        #endregion

        [XmlIgnore]
        public IEnumerator StikkordEnum
        {
            get { return Tools.CollectionHelper.GetEnumerator(__StikkordCollection, ref _stikkordEnum); }
            // Lets callers replace the cached enumerator that the getter hands to the helper, for
            // example to set it back to null.
            set { _stikkordEnum = value; }
        }

        [XmlIgnore]
        public ArrayList StikkordCollection
        {
            get { return __StikkordCollection; }
            // The incoming ArrayList and the typed field are passed to the helper, which produces
            // what is stored in __StikkordCollection.
            set { Tools.CollectionHelper.Copy<StikkordCollection>(value, ref __StikkordCollection); }
        }

        [XmlIgnore]
        public string Beskrivelse
        {
            get { return __Beskrivelse; }
            set { __Beskrivelse = value; }
        }

        [XmlIgnore]
        public DateTime ForventesOppnaadd
        {
            get { return __ForventesOppnaadd; }
            set
            {
                __ForventesOppnaadd = value;
                __ForventesOppnaaddSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime ForventesOppnaaddUtc
        {
            // A value left at Unspecified kind is taken as local before conversion.
            get { return __ForventesOppnaadd.ToUniversalTime(); }
            set
            {
                // Stored as local time, so the serialized date can differ from the UTC date. In
                // UTC−2, assigning 01:00 UTC on the 5th stores 23:00 on the 4th.
                __ForventesOppnaadd = value.ToLocalTime();
                __ForventesOppnaaddSpecified = true;
            }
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
            get { return __TilDato.ToUniversalTime(); }
            set
            {
                __TilDato = value.ToLocalTime();
                __TilDatoSpecified = true;
            }
        }

        /// <summary>
        /// All three dates start at the current local time while their Specified flags stay false,
        /// so none is written until it is assigned or deserialized.
        /// </summary>
        public InnholdMaaldokument()
        {
            __ForventesOppnaadd = System.DateTime.Now;
            __FraDato = System.DateTime.Now;
            __TilDato = System.DateTime.Now;
        }
    }
}
