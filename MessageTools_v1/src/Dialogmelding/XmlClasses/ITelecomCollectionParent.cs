/*
 * Internal contract for elements holding TeleCom entries: a settable TeleComCollection plus a
 * read-only, non-generic IEnumerator.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    /// <summary>
    /// A target that can have TeleCom elements.
    /// </summary>
    interface ITelecomCollectionParent
    {
        TeleComCollection TeleComCollection { get; set; }

        System.Collections.IEnumerator TeleComEnumerator { get; }
    }
}
