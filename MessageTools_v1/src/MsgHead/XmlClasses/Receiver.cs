/*
 * Maps a Receiver element that holds a communication method code and one organisation. The
 * organisation is exposed through two properties over the same __Organisation field:
 * NextOrganisation takes the concrete type, while OrganisationChild takes the IOrganisation
 * interface and converts other implementations.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
    [XmlRoot(ElementName = "Receiver", IsNullable = false), Serializable]
    public class Receiver : IComMethodParent,
                            IOrganisationParent
    {
        #region Fields

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "ComMethod", IsNullable = false, Form = XmlSchemaForm.None)]
        public CS __ComMethod;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Organisation), ElementName = "Organisation", IsNullable = false, Form = XmlSchemaForm.None)]
        public Organisation __Organisation;
        #endregion

        #region IComMethodParent Members

        [XmlIgnore]
        public CS ComMethod
        {
            get { return __ComMethod; }
            set { __ComMethod = value; }
        }
        #endregion

        /// <summary>
        /// Writes the field directly with no conversion; a value set here is what OrganisationChild
        /// returns, and the reverse also holds.
        /// </summary>
        [XmlIgnore]
        public Organisation NextOrganisation
        {
            get { return __Organisation; }
            set { __Organisation = value; }
        }

        #region IOrganisationParent Members
        [XmlIgnore]
        public IOrganisation OrganisationChild
        {
            get { return __Organisation; }
            set
            {
                // Null and the local Organisation are stored as they are; other IOrganisation
                // values must implement IConvertToType, or the cast throws InvalidCastException.
                if (value is Organisation || null == value)
                {
                    __Organisation = value as Organisation;
                }
                else
                {
                    __Organisation = ((IConvertToType)value).ConvertToType<Organisation>();
                }
            }
        }

        /// <summary>
        /// Returns a detached Organisation; it is stored only once it is assigned to one of the two
        /// properties.
        /// </summary>
        public IOrganisation CreateOrganisation()
        {
            return new Organisation();
        }
        #endregion
    }
}
