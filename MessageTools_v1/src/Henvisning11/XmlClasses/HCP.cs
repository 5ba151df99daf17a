/*
 * Serializes a health-care party: an institution, a professional, a medical speciality of type CV
 * and an address. Its properties wrap those fields to implement several parent interfaces. The
 * tele address list is not stored on HCP but is read and written through the nested Address. HCP
 * keeps its own cached enumerator over that nested list, separate from the one Address keeps, and
 * clears it when it replaces the address or the list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "HCP", IsNullable = false)]
    [System.SerializableAttribute()]
    public class HCP : IAddressParent, ITeleAddressCollectionParent, IInstParent, IHCProfParent
    {

        /// <summary>
        /// Enumerator over __Address.__TeleAddressCollection, private so XmlSerializer ignores it.
        /// It is null until the first read, and null again after the Address or
        /// TeleAddressCollection setter runs.
        /// </summary>
        private System.Collections.IEnumerator _teleAddressEnumerator;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Inst), ElementName = "Inst", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public Inst __Inst;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(HCProf), ElementName = "HCProf", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public HCProf __HCProf;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "MedSpeciality", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CV __MedSpeciality;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Address), ElementName = "Address", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public Address __Address;

        [System.Xml.Serialization.XmlIgnore()]
        public Inst Inst
        {
            get { return __Inst; }
            set { __Inst = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HCProf HCProf
        {
            get { return __HCProf; }
            set { __HCProf = value; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public Address Address
        {
            get { return __Address; }
            // The cached enumerator came from the old address's list, so it is dropped here. The
            // next TeleAddressEnumerator read builds one from the new address.
            set { __Address = value; _teleAddressEnumerator = null; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public URLCollection TeleAddressCollection
        {
            // With no Address there is no list to show, so this returns null instead of throwing.
            get { return __Address == null ? null : __Address.__TeleAddressCollection; }
            // When __Address is null the value is discarded and nothing changes, so callers must
            // set Address first if the list is to be stored.
            set { if (__Address != null) { __Address.__TeleAddressCollection = value; _teleAddressEnumerator = null; } }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator TeleAddressEnumerator
        {
            get
            {
                // Each missing link in the chain, first the address and then its list, yields null
                // instead of an exception.
                if (__Address == null)
                    return null;

                if (__Address.__TeleAddressCollection == null)
                    return null;

                // Created once from the list present at the first read, then reused until
                // Address or its list is replaced here.
                if (_teleAddressEnumerator == null)
                    _teleAddressEnumerator = __Address.__TeleAddressCollection.GetEnumerator();

                return _teleAddressEnumerator;
            }
        }
    }
}
