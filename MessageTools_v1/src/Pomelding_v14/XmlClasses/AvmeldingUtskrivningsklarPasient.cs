/*
 * Holds the list of TidsfestetHendelse elements, which are serialized in the poKomponent
 * namespace. Every list operation goes through the TidsfestetHendelseCollection property. That
 * getter creates the list on first access via CollectionHelper.InitCollection, so Add, Clear,
 * Remove and GetEnumerator work on a fresh object without a null check.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    [XmlRoot(ElementName = "AvmeldingUtskrivningsklarPasient", IsNullable = false)]
    [global::System.Serializable()]
    public class AvmeldingUtskrivningsklarPasient : ITidsfestetHendelseCollectionParent
    {
        /// <summary>
        /// Enumerator state that CollectionHelper.GetEnumerator keeps between reads of
        /// TidsfestetHendelseEnum.
        /// </summary>
        private System.Collections.IEnumerator _tidsfestetHendelseEnum;

        #region Fields
        [XmlElement(Namespace = "http://www.kith.no/xmlstds/po/poKomponent/2008-02-20", Type = typeof(TidsfestetHendelse), ElementName = "TidsfestetHendelse", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TidsfestetHendelseCollection __TidsfestetHendelseCollection;
        #endregion

        #region ITidsfestetHendelseCollectionParent members
        [XmlIgnore()]
        public System.Collections.IEnumerator TidsfestetHendelseEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.TidsfestetHendelseCollection, ref _tidsfestetHendelseEnum);
            }
        }

        [XmlIgnore()]
        public TidsfestetHendelseCollection TidsfestetHendelseCollection
        {
            get
            {
                CollectionHelper.InitCollection(ref this.__TidsfestetHendelseCollection);
                return this.__TidsfestetHendelseCollection;
            }
            set
            {
                // Passes the value and the backing field by reference to CollectionHelper.Copy
                // instead of assigning the field.
                CollectionHelper.Copy(value, ref __TidsfestetHendelseCollection);
            }
        }
        #endregion

        #region ITidsfestetHendelseCollectionParent methods
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM value, which marks this method as the enumerator
        /// that COM clients use.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.TidsfestetHendelseCollection.GetEnumerator();
        }

        public TidsfestetHendelse Add(TidsfestetHendelse obj)
        {
            return this.TidsfestetHendelseCollection.Add(obj);
        }

        public void Clear()
        {
            this.TidsfestetHendelseCollection.Clear();
        }

        /// <summary>
        /// Looks up the element first so it can be returned after removal. An invalid index fails
        /// at the indexer before anything is removed.
        /// </summary>
        public TidsfestetHendelse Remove(int index)
        {
            TidsfestetHendelse elem = this.TidsfestetHendelseCollection[index];
            this.TidsfestetHendelseCollection.Remove(elem);
            return elem;
        }

        /// <summary>
        /// Goes through ArrayList.Remove, which accepts any object and does nothing when no equal
        /// entry is found.
        /// </summary>
        public void Remove(object obj)
        {
            ((ArrayList)TidsfestetHendelseCollection).Remove(obj);
        }

        #endregion

    }
}
