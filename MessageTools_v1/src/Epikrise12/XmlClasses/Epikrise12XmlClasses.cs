/*
 * Declares the contracts that let XML element classes be handled by the role they play as parents,
 * not by their concrete class. Single-child parents expose one get/set property holding that
 * child. Multi-child parents expose a collection plus a read-only IEnumerator over it, so a caller
 * can reach and step through the items through the interface, whichever class implements it.
 * Because these interfaces are declared in this namespace, C# resolves their names here ahead of
 * the same-named ones brought in by the Henvisning using directive.
 */
using System.Collections;
using System.Xml.Schema;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    #region Interfaces

    /// <summary>
    /// With both get and set, a caller can read the child or attach a new one on any parent that
    /// implements the interface.
    /// </summary>
    internal interface IPatientParent
    {
        Patient Patient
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
    internal interface IRequesterParent
    {
        Requester Requester
        {
            get;
            set;
        }
    }
    internal interface IRelServProviderCollectionParent
    {
        RelServProviderCollection RelServProviderCollection
        {
            get;
            set;
        }
        /// <summary>
        /// The non-generic IEnumerator yields object, so each Current must be cast to the item
        /// type. Current is read only after MoveNext returns true, and a false result marks the end
        /// of the items.
        /// </summary>
        IEnumerator RelServProviderEnumerator
        {
            get;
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
        /// <summary>
        /// This is named ModifierEnum rather than following the ...Enumerator form most collection
        /// parents here use, so implementers must match this exact name.
        /// </summary>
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
        /// The tele address items are held in a URLCollection, not in a collection named after
        /// them.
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
    internal interface IPatientRelPartyCollectionParent
    {
        PatientRelPartyCollection PatientRelPartyCollection
        {
            get;
            set;
        }
        IEnumerator PatientRelPartyEnumerator
        {
            get;
        }
    }
    internal interface IPatRelHCPCollectionParent
    {
        PatRelHCPCollection PatRelHCPCollection
        {
            get;
            set;
        }
        IEnumerator PatRelHCPEnumerator
        {
            get;
        }
    }
    internal interface IServReqCollectionParent
    {
        ServReqCollection ServReqCollection
        {
            get;
            set;
        }
        IEnumerator ServReqEnumerator
        {
            get;
        }
    }
    /// <summary>
    /// Interface class for epikrise11: textCode elements
    /// </summary>
    public interface ITextCodeCollectionParent
    {
        /// <summary>
        /// Unlike the other collections here, this is an untyped ArrayList, so any object can be
        /// added and readers must cast each item. It is also the only public interface in the file.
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
        /// This uses the same short Enum form as ModifierEnum.
        /// </summary>
        IEnumerator CommentEnum
        {
            get;
        }
    }
    internal interface IReportedEventParent
    {
        ReportedEvent ReportedEvent
        {
            get;
            set;
        }
    }
    internal interface IEventCollectionParent
    {
        EventCollection EventCollection
        {
            get;
            set;
        }
        IEnumerator EventEnumerator
        {
            get;
        }
    }
    #endregion "Interfaces"
}
