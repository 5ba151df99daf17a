/*
 * Carries an optional follow-up information element and repeated Journaltekst elements in the EPJ
 * journal-note namespace. Only the journal texts get wrapper members. Those are an ArrayList
 * property that returns the field without initialising it and sets it through
 * CollectionHelper.Copy, and an enumerator property that shares a cached enumerator field with
 * CollectionHelper.GetEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "InfoFraSykepleier", IsNullable=false)]
    public class InfoFraSykepleier : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.IJournaltekstCollectionParent {
        
        /// <summary>
        /// Enumerator for the journal texts, kept between calls and passed by reference so the
        /// helper may assign it.
        /// </summary>
        IEnumerator _journalTekstEnum;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(OpplysningerRelevantOppfolging), ElementName="OpplysningerRelevantOppfolging", IsNullable = false)]
        public OpplysningerRelevantOppfolging __OpplysningerRelevantOppfolging;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName="Journaltekst", Namespace="http://www.kith.no/xmlstds/epj/epj2/2008-02-20")]
        public JournaltekstCollection __JournaltekstCollection;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public IEnumerator JournalTekstEnum {
            get {
                return CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref this._journalTekstEnum);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ArrayList JournaltekstCollection
        {
            // Returns the field as it is, so it is null until a list is assigned or read from XML.
            get { return this.__JournaltekstCollection; }
            set { CollectionHelper.Copy(value, ref this.__JournaltekstCollection); }
        }
    }
}
