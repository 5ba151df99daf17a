/*
 * Maps the goals and expected results section: one goal-document content block plus a repeated
 * list of journal texts. The list is read through an enumerator and assigned through a typed
 * setter, both of which delegate to the shared collection helper as required by
 * IJournaltekstCollectionParent.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoMaalForventetRes", IsNullable = false)]
    public class InfoMaalForventetRes : IJournaltekstCollectionParent
    {
        /// <summary>
        /// Backing slot for JournalTekstEnum; the helper receives it by ref and may store an
        /// enumerator here.
        /// </summary>
        private IEnumerator _journaltekstEnum;

        #region Xml Properties

        [XmlElement(Type = typeof(InnholdMaaldokument), ElementName = "InnholdMaaldokument", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public InnholdMaaldokument __InnholdMaaldokument;

        /// <summary>
        /// Journaltekst elements are qualified with the separate EPJ namespace given in the
        /// attribute, not the message's own namespace, so a reader must match that namespace for
        /// this list to deserialize.
        /// </summary>
        [XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Type = typeof(Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public JournaltekstCollection __JournaltekstCollection;
        
        #endregion

        #region IJournaltekstCollectionParent Members

        [XmlIgnore]
        public IEnumerator JournalTekstEnum
        {
            // Goes through the JournaltekstCollection property, which returns the same field, so
            // both routes see the same list.
            get { return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(JournaltekstCollection, ref _journaltekstEnum); }
        }

        [XmlIgnore]
        public ArrayList JournaltekstCollection
        {
            get { return __JournaltekstCollection; }
            // Accepts any ArrayList, but the helper writes into the typed field by ref, so the
            // stored object is whatever the helper produces as a JournaltekstCollection.
            set { Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.Copy<JournaltekstCollection>(value, ref __JournaltekstCollection); }
        }

        #endregion
        
    }
}
