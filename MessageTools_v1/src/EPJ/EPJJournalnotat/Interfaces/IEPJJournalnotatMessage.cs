/*
 * Declares the calls for a journal-note message. It has parameterless Target members, which return
 * void or bool, and Add...Target members that return a string. The Journaltekst getters and adder
 * all carry the same four string fields in the same order.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces
{
    public interface IEPJJournalnotatMessage
    {
        void TargetNotater();
        string AddNotaterTarget();
        bool    TargetNextGenereltJournalnotat();
        string  AddGenereltJournalnotatTarget();
        void GetJournaltekst(out string overskriftskode,out string overskriftskodeKodeverk,out  string notat,out string merknad);
        bool GetNextJournaltekst(out string overskriftskode,out string overskriftskodeKodeverk,out  string notat,out  string merknad);
        void AddJournaltekst(string overskriftskode, string overskriftskodeKodeverk,string notat, string merknad);
    }
}
