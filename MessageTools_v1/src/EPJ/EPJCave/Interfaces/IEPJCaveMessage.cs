namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.Interfaces
{
    /// <summary>
    /// Content is built top-down: AddCaveTarget, then AddSakshodeCaveTarget under it. Each adder
    /// targets the element it creates.
    /// </summary>
    public interface IEPJCaveMessage
    {
        /// <summary>
        /// Targets the EPJCave contained in the ANY/PartialContent.
        /// </summary>
        void TargetCave();

        /// <summary>
        /// Targets the sakshodeEPJ contained in the EPJCave
        /// </summary>
        void TargetSakshodeCave();

        /// <summary>
        /// Targets the next AllerginotatType
        /// </summary>
        bool TargetNextAllerginotat();

        /// <summary>
        /// Adds an EPJCave under the targeted element. Targets the new EPJCave.
        /// </summary>
        string AddCaveTarget();

        /// <summary>
        /// Adds an SakshodeCave under the targeted EPJCave. Targets the new SakshodeCave.
        /// </summary>
        string AddSakshodeCaveTarget();

        /// <summary>
        /// Like the other adders here, it returns a string and targets the element it adds.
        /// </summary>
        string AddAllerginotatTarget();

        /// <summary>
        /// Gets the allergi element of the targeted Allerginotat
        /// </summary>
        void GetAllergi(out bool hensynVedForskrivning, out bool hensynMatDrikke, out bool kontaktallergi, out bool pollenInnsektstikk, out string allergiskMot, out string virkestoffLegemiddel, out string virkestoffLegemiddelKodeverk, out string kodeAnnetStoff, out string kodeAnnetStoffKodeverk, out string anafylaktiskeReaksjoner);

        /// <summary>
        /// Adds an allergi element and the data specified to the targeted Allerginotat
        /// </summary>
        void AddAllergi(bool hensynVedForskrivning, bool hensynMatDrikke, bool kontaktallergi, bool pollenInnsektstikk, string allergiskMot, string virkestoffLegemiddelKode, string virkestoffLegemiddelKodeverk, string virkestoffLegemiddelDN, string kodeAnnetStoff, string kodeAnnetStoffKodeverk, string anafylaktiskeReaksjoner);


        /// <summary>
        /// Call repeatedly until it returns false to read every journal text.
        /// </summary>
        bool GetNextJournaltekst(out string overskriftskode, out string overskriftskodeKodeverk, out string notat, out string merknad);

        void AddJournaltekst(string overskriftskode, string overskriftskodeKodeverk, string notat, string merknad);

        /// <summary>
        /// Call repeatedly until it returns false to read every keyword.
        /// </summary>
        bool GetNextStikkordCave(out string caveStikkord);

        void AddStikkordCave(string caveStikkord);
    }
}
