using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
    /// <summary>
    /// Interface for the specific message handling IMedisinskeOpplysningerHandler, which includes all methods for reading these messages
    /// and also other methods that are useful when working with these messages.
    /// </summary>
    public interface IMedisinskeOpplysningerHandler : IPomeldingHandlerBase
    {
        /// <summary>
        /// Returns void and takes no arguments, so the choice of this message type is handler state
        /// only; callers get no indication from the call whether the section exists.
        /// </summary>
        void TargetOverforingMedisinskeOpplysninger();
    }
}
