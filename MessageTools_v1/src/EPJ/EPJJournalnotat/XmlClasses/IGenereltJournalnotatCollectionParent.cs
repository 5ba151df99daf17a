/*
 * Lets an element expose GenereltJournalnotat children as an untyped ArrayList, whose items need a
 * cast, plus an IEnumerator.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses
{
    public interface IGenereltJournalnotatCollectionParent
    {
        IEnumerator GenereltJournalnotatEnum{get;}
        ArrayList GenereltJournalnotatCollection {get;set;}
    }
}
