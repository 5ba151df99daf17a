/*
 * Maps the assessments section: one assessment-content block plus a repeated list of journal
 * texts. Following the same pattern as InfoMaalForventetRes, the list is read through a
 * helper-built enumerator and assigned through a typed setter that delegates to the shared
 * collection helper.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoVurderinger", IsNullable = false)]
    public class InfoVurderinger : IJournaltekstCollectionParent
    {
        /// <summary>
        /// Enumerator slot passed by ref to the helper on each JournalTekstEnum read.
        /// </summary>
        private IEnumerator _journalTekstEnum;
        #region Xml Properties

        [XmlElement(Type = typeof(InnholdVurdering), ElementName = "InnholdVurdering", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InnholdVurdering __InnholdVurdering;

        /// <summary>
        /// Journal texts are repeated elements in the separate EPJ namespace given in the
        /// attribute, not the message's own namespace.
        /// </summary>
        [XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Type = typeof(Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public JournaltekstCollection __JournaltekstCollection;

        #endregion
     [XmlIgnore]
	    public IEnumerator JournalTekstEnum
	    {
		    get
            {
			    // Reads through the JournaltekstCollection property, which returns the backing
			    // field as an ArrayList.
			    return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(JournaltekstCollection, ref _journalTekstEnum);
		    }
	    }


        [XmlIgnore]
        public ArrayList JournaltekstCollection
        {
            get { return __JournaltekstCollection; }
            // The helper receives the incoming ArrayList and the typed field by ref, so the stored
            // list is produced by the helper rather than assigned as is.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<JournaltekstCollection>(value, ref __JournaltekstCollection); }
        }


    }
}
