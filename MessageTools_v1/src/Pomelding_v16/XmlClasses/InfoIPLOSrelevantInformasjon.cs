/*
 * Holds the IPLOS-related part of the message as an XmlSerializer-mapped object: a list of period
 * diagnoses and one timed event. The public double-underscore fields are what the serializer reads
 * and writes. The XmlIgnore properties give code typed access to the same data, and the timed
 * event is exposed through the ITidsfestetHendelseParent interface.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoIPLOSrelevantInformasjon", IsNullable = false)]
    public class InfoIPLOSrelevantInformasjon : ITidsfestetHendelseParent
    {
        /// <summary>
        /// Cached enumerator slot. The getter below passes it by ref, so the helper can store state
        /// here between calls.
        /// </summary>
        private IEnumerator _tidsperiodeDiagnoseEnum;

        #region Xml Properties

        /// <summary>
        /// Because XmlElement sits on a collection field, each TidsperiodeDiagnose is written as
        /// its own repeated element, with no wrapper element around the list.
        /// </summary>
        [XmlElement(Type = typeof(TidsperiodeDiagnose), ElementName = "TidsperiodeDiagnose", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public TidsperiodeDiagnoseCollection __TidsperiodeDiagnoseCollection;

        [XmlElement(Type = typeof(TidsfestetHendelse), ElementName = "TidsfestetHendelse", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public TidsfestetHendelse __TidsfestetHendelse;

        #endregion

        [XmlIgnore]
        public IEnumerator TidsperiodeDiagnoseEnum
        {
            // Reads the raw field directly. Whatever the helper does when the collection is null
            // decides what callers get back before any diagnoses are loaded.
            get { return Tools.CollectionHelper.GetEnumerator(__TidsperiodeDiagnoseCollection, ref _tidsperiodeDiagnoseEnum); }
        }

        [XmlIgnore]
        public TidsfestetHendelse TidsfestetHendelse
        {
            get { return __TidsfestetHendelse; }
            set { __TidsfestetHendelse = value; }
        }


    }
}
