/*
 * Maps a Sender element holding a communication method code and a single organisation, with the
 * same shape as Receiver. The ComMethod property passes the code straight through. Both
 * NextOrganisation and OrganisationChild read and write the one __Organisation field, so setting
 * either replaces what the other returns.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
    [XmlRoot(ElementName = "Sender", IsNullable = false), Serializable]
    public class Sender : IComMethodParent,
                          IOrganisationParent
    {
        #region Fields

        /// <remarks/>
        [XmlElement(Type = typeof(CS), ElementName = "ComMethod", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __ComMethod;

        /// <remarks/>
        [XmlElement(Type = typeof(Organisation), ElementName = "Organisation", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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

        #region INextOrganisationParent Members

        /// <summary>
        /// Takes only the concrete Organisation type, so no conversion happens on this path.
        /// </summary>
        [XmlIgnore]
        public Organisation NextOrganisation
        {
            get { return __Organisation; }
            set { __Organisation = value; }
        }
        #endregion

        #region IOrganisationParent Members
        [XmlIgnore]
        public IOrganisation OrganisationChild
        {
            get { return __Organisation; }
            set
            {
                // A value that is neither null nor the local Organisation is converted through
                // IConvertToType, and a value lacking that interface makes the cast throw
                // InvalidCastException.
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
        /// Gives a new Organisation that is not yet stored; assign it through OrganisationChild or
        /// NextOrganisation to attach it.
        /// </summary>
        public IOrganisation CreateOrganisation()
        {
            return new Organisation();
        }
        #endregion
    }
}
