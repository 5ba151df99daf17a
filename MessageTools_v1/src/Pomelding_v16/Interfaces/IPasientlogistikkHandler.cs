/*
 * Declares the handler contract for Pasientlogistikk messages on top of IPomeldingHandlerBase: a
 * general Target method, a query that reports five flags through out parameters, and a Target/Add
 * method pair for each of five message kinds.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
    /// <summary>
    /// Interface for the specific message handling IPasientlogistikkHandler, which includes all methods for reading these messages
    /// and also other methods that are useful when working with these messages.
    /// </summary>
    public interface IPasientlogistikkHandler : IPomeldingHandlerBase
    {
        void TargetPasientlogistikk();
        /// <summary>
        /// Each out flag matches one of the five Target/Add pairs declared below, and C# requires
        /// an implementation to assign every out parameter before it returns.
        /// </summary>
        void GetPasientlogistikk(out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient,
            out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient,
            out bool hasMeldingInnlagtPasient);

        void TargetOrienteringOmDod();
        void AddOrienteringOmDodTarget();

        /// <summary>
        /// This is the only Target method here that returns a bool rather than void, so callers can
        /// branch on its result.
        /// </summary>
        bool TargetMeldingOmUtskrevetPasient();
        void AddMeldingOmUtskrevetPasientTarget();

        void TargetMeldingUtskrivningsklarPasient();
        void AddMeldingUtskrivningsklarPasientTarget();

        void TargetAvmeldingUtskrivningsklarPasient();
        void AddAvmeldingUtskrivningsklarPasientTarget();

        void TargetMeldingInnlagtPasient();
        void AddMeldingInnlagtPasientTarget();
    }
}
