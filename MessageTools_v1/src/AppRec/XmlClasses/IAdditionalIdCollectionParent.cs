/*
 * Internal contract for elements that hold an AdditionalIdCollection: a settable collection
 * property plus a read-only, non-generic IEnumerator.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
    interface IAdditionalIdCollectionParent
    {
        AdditionalIdCollection AdditionalIdCollection { get; set; }
        System.Collections.IEnumerator AdditionalIdEnumerator { get; }
    }
}
