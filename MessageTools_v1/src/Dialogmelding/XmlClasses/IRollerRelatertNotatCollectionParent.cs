/*
 * Internal contract for elements holding a RollerRelatertNotatCollection, with a read-only,
 * non-generic enumerator beside it.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    interface IRollerRelatertNotatCollectionParent
    {
        RollerRelatertNotatCollection RollerRelatertNotatCollection { get; set; }

        System.Collections.IEnumerator RollerRelatertNotatEnumerator { get; }
    }
}
