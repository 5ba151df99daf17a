/*
 * Maps the previous-illnesses section: one fragment element and a single journal text. The text is
 * exposed through IJournaltekstSingleParent, unlike sibling classes that hold a list of journal
 * texts.
 */
using System;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoTidligereSykdommer", IsNullable = false)]
    public class InfoTidligereSykdommer : IJournaltekstSingleParent
    {
        #region
        [XmlElement(Type = typeof(TidligereSykdomFragment), ElementName = "TidligereSykdomFragment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TidligereSykdomFragment __TidligereSykdomFragment;

        /// <summary>
        /// This is a single element, not a collection, and it is qualified with the separate EPJ
        /// namespace in the attribute.
        /// </summary>
        [XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Type = typeof(Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Journaltekst __Journaltekst;

        #endregion

        /// <summary>
        /// Plain pass-through to the serialized field. Setting null makes XmlSerializer omit the
        /// element, since IsNullable is false.
        /// </summary>
        [XmlIgnore]
        public Journaltekst JournalTekst
        {
            get
            {
                return __Journaltekst;
            }
            set
            {
                __Journaltekst = value;
            }
        }
    }
}
