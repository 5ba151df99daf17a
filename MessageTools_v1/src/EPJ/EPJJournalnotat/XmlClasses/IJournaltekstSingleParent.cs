/*
 * Gives an element one Journaltekst child through the JournalTekst property.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
    public interface IJournaltekstSingleParent
    {
        Journaltekst JournalTekst {get;set;}
    }
}
