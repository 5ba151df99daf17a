/*
 * Declares parent-role interfaces for the henvisning XML classes. Single-child parents expose one
 * get/set property, and multi-child parents expose a collection plus a read-only IEnumerator for
 * stepping through it. The names repeat those of the Epikrise12 file, but being in a separate
 * namespace they are distinct types, so a class must implement the one from its own namespace.
 */
using System.Collections;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    #region Interfaces

    internal interface IPatientParent
    {
        Patient Patient
        {
            get;
            set;
        }
    }
    internal interface IRequesterParent
    {
        Requester Requester
        {
            get;
            set;
        }
    }
    internal interface IServProviderParent
    {
        ServProvider ServProvider
        {
            get;
            set;
        }
    }
    internal interface IHCPParent
    {
        HCP Hcp
        {
            get;
            set;
        }
    }
    internal interface IInstParent
    {
        Inst Inst
        {
            get;
            set;
        }
    }
    internal interface IHCProfParent
    {
        HCProf HCProf
        {
            get;
            set;
        }
    }
    internal interface IDeptCollectionParent
    {
        DeptCollection DeptCollection
        {
            get;
            set;
        }
        /// <summary>
        /// Current on this non-generic enumerator is object, so items need a cast, and Current is
        /// read only after MoveNext returns true.
        /// </summary>
        IEnumerator DeptEnumerator
        {
            get;
        }
    }
    internal interface IHCPersonCollectionParent
    {
        HCPersonCollection HCPersonCollection
        {
            get;
            set;
        }
        IEnumerator HCPersonEnumerator
        {
            get;
        }
    }
    internal interface IModifierCollectionParent
    {
        ModifierCollection ModifierCollection
        {
            get;
            set;
        }
        IEnumerator ModifierEnum
        {
            get;
        }
    }
    internal interface IAddressParent
    {
        Address Address
        {
            get;
            set;
        }
    }
    internal interface ITeleAddressCollectionParent
    {
        /// <summary>
        /// Tele addresses are held in a URLCollection.
        /// </summary>
        URLCollection TeleAddressCollection
        {
            get;
            set;
        }
        IEnumerator TeleAddressEnumerator
        {
            get;
        }
    }
    internal interface IAdditionalIdCollectionParent
    {
        AdditionalIdCollection AdditionalIdCollection
        {
            get;
            set;
        }
        IEnumerator AdditionalIdEnumerator
        {
            get;
        }
    }
    
    internal interface ISubOrgParent
    {
        /// <summary>
        /// This property adds a Child suffix that the other single-child parents here do not use,
        /// so implementers must use this exact name.
        /// </summary>
        SubOrg SubOrgChild
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Interface class for henvisning: textCode elements
    /// </summary>
    public interface ITextCodeCollectionParent
    {
        /// <summary>
        /// This is an untyped ArrayList, so any object can be added and each item must be cast when
        /// read. This interface is public, while the rest here are internal.
        /// </summary>
        System.Collections.ArrayList TextCodeCollection
        {
            get;
            set;
        }
        System.Collections.IEnumerator TextCodeEnumerator
        {
            get;
        }
    }
    internal interface ICommentCollectionParent
    {
        CommentCollection CommentCollection
        {
            get;
            set;
        }
        /// <summary>
        /// The short CommentEnum form matches ModifierEnum rather than the ...Enumerator naming of
        /// the other collection parents.
        /// </summary>
        IEnumerator CommentEnum
        {
            get;
        }
    }
    /// <summary>
    /// Interface class for henvisning XmlClass
    /// </summary>
    internal interface IConsentParent
    {
        /// <summary>
        /// Interface method for Consent
        /// </summary>
        Consent Consent
        {
            // With get and set, callers can read the consent child or replace it on whatever class
            // implements this interface.
            get;
            set;
        }
    }
    #endregion "Main-Interfaces"
}
