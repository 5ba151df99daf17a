/*
 * Maps a repeated list of reservation wishes for XmlSerializer and lets code walk it through an
 * enumerator from the shared collection helper. There is no setter, so the list is filled only
 * through the public field or deserialization.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "InfoReservasjon", IsNullable = false)]
    public class InfoReservasjon
    {
        /// <summary>
        /// Cached enumerator slot, updated by ref in the getter below.
        /// </summary>
        private IEnumerator _reservasjonOnskeEnum;

        #region Xml Properties

        [XmlElement(Type = typeof(ReservasjonOnske), ElementName = "ReservasjonOnske", IsNullable = false, Form = XmlSchemaForm.Qualified)]
        public ReservasjonOnskeCollection __ReservasjonOnskeCollection;

        #endregion

        [XmlIgnore]
        public IEnumerator ReservasjonOnskeEnum
        {
            get { return Tools.CollectionHelper.GetEnumerator(__ReservasjonOnskeCollection, ref _reservasjonOnskeEnum); }
        }
    }
}
