/*
 * Same collection contract for Journaltekst children; the enumerator property is spelled
 * JournalTekstEnum, with a capital T.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
    public interface IJournaltekstCollectionParent
    {
        System.Collections.IEnumerator JournalTekstEnum{get;}
        System.Collections.ArrayList JournaltekstCollection {get;set;}
    }
}
