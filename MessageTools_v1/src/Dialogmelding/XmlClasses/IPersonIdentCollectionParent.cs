/*
 * Internal contract for elements holding person idents: a settable IdentCollection plus a
 * read-only, non-generic IEnumerator.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    /// <summary>
    /// A target that can have IdentCollection.
    /// </summary>
    interface IPersonIdentCollectionParent
    {
        IdentCollection PersonIdentCollection { get; set; }

        System.Collections.IEnumerator PersonIdentEnumerator { get; }
    }
}
