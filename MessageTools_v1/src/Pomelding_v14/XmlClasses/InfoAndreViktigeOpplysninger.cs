/*
 * Maps the InfoAndreViktigeOpplysninger element, which carries two repeated journal-note lists
 * from different EPJ schemas: general notes in the epj2 namespace and allergy notes in the epj1
 * namespace. Each list is exposed as an ArrayList through its parent interface. Each has a setter
 * that hands the new list to CollectionHelper.Copy, and an enumerator property backed by a cached
 * state field. Neither getter creates its list, so both are null until assigned or deserialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses;

    [global::System.Serializable()]
    [XmlRoot(ElementName = "InfoAndreViktigeOpplysninger", IsNullable = false)]
    public class InfoAndreViktigeOpplysninger : IGenereltJournalnotatCollectionParent, IAllerginotatCollectionParent
    {

        /// <summary>
        /// Enumerator state, one field per list, passed by reference to
        /// CollectionHelper.GetEnumerator.
        /// </summary>
        private System.Collections.IEnumerator _AllerginotatEnum;
        private System.Collections.IEnumerator _GenereltJournalnotatEnum;

        #region Fields
        [System.Xml.Serialization.XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj2/2008-02-20", Type = typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses.GenereltJournalnotat), ElementName = "GenereltJournalnotat", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses.GenereltJournalnotatCollection __GenereltJournalnotatCollection;

        [XmlElement(Namespace = "http://www.kith.no/xmlstds/epj/epj1/2008-02-20", Type = typeof(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.XmlClasses.Allerginotat), ElementName = "Allerginotat", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses.AllerginotatCollection __AllerginotatCollection;
        #endregion

        #region IAllerginotatCollectionParent Members

        public IEnumerator AllerginotatEnum
        {
            get
            {
                // Reads the field directly, while GenereltJournalnotatEnum goes through its
                // property; both pass the same reference, which may be null.
                return CollectionHelper.GetEnumerator(__AllerginotatCollection, ref _AllerginotatEnum);
            }
        }

        [XmlIgnore()]
        public ArrayList AllerginotatCollection
        {
            get
            {
                // Returned as ArrayList; the item type the serializer expects comes from the
                // XmlElement Type on the field.
                return this.__AllerginotatCollection;
            }
            set
            {
                // CollectionHelper.Copy receives the ArrayList value and the typed field by
                // reference.
                CollectionHelper.Copy(value, ref __AllerginotatCollection);
            }
        }

        #endregion

        #region IGenereltJournalnotatCollectionParent members

        public System.Collections.IEnumerator GenereltJournalnotatEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.GenereltJournalnotatCollection, ref _GenereltJournalnotatEnum);
            }
        }

        [XmlIgnore()]
        public ArrayList GenereltJournalnotatCollection
        {
            get
            {
                return this.__GenereltJournalnotatCollection;
            }
            set
            {
                // Same hand-off as the allergy list: the ArrayList value and the typed field go to
                // CollectionHelper.Copy.
                CollectionHelper.Copy(value, ref __GenereltJournalnotatCollection);
            }
        }
        #endregion

    }
}
