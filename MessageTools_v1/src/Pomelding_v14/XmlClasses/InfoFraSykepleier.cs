/*
 * Maps the InfoFraSykepleier element: an optional OpplysningerRelevantOppfolging child and a
 * repeated list of Journaltekst elements from the epj2 journal-note namespace. The list is exposed
 * as an ArrayList for IJournaltekstCollectionParent, with CollectionHelper supplying enumeration
 * and assignment.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "InfoFraSykepleier", IsNullable = false)]
    [global::System.Serializable()]
    public class InfoFraSykepleier : IJournaltekstCollectionParent
    {
        /// <summary>
        /// Enumerator state that CollectionHelper.GetEnumerator keeps between reads of
        /// JournalTekstEnum.
        /// </summary>
        private System.Collections.IEnumerator _journalTekstEnum;

        #region Fields
        /// <summary>
        /// Reached only through this field; a null value leaves the element out.
        /// </summary>
        [XmlElement(Type = typeof(OpplysningerRelevantOppfolging), ElementName = "OpplysningerRelevantOppfolging", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public OpplysningerRelevantOppfolging __OpplysningerRelevantOppfolging;

        [XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Type = typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.Journaltekst), ElementName = "Journaltekst", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public JournaltekstCollection __JournaltekstCollection;
        #endregion

        #region IJournaltekstCollectionParent members

        [XmlIgnore()]
        public System.Collections.IEnumerator JournalTekstEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.JournaltekstCollection, ref _journalTekstEnum);
            }
        }

        [XmlIgnore()]
        public ArrayList JournaltekstCollection
        {
            get
            {
                // Not created on demand: this returns null until a list is assigned or
                // deserialized, and JournalTekstEnum passes that null on.
                return this.__JournaltekstCollection;
            }
            set
            {
                // Passes the new list and the field by reference to CollectionHelper.Copy instead
                // of assigning the field.
                CollectionHelper.Copy(value, ref __JournaltekstCollection);
            }
        }
        #endregion

    }

}
