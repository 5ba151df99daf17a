/*
 * Extends IPomeldingHandlerBase with Pasientlogistikk members. GetPasientlogistikk reports five
 * bool flags whose names match the five sub-parts that follow. Each sub-part has a Target method
 * and a parameterless Add...Target method. Only TargetMeldingOmUtskrevetPasient returns bool; the
 * other Target methods return nothing.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces
{
    public interface IPasientlogistikkHandler : IPomeldingHandlerBase
    {
        void TargetPasientlogistikk();
        void GetPasientlogistikk(out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient, out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient, out bool hasMeldingInnlagtPasient);

        void TargetOrienteringOmDod();
        void AddOrienteringOmDodTarget();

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
