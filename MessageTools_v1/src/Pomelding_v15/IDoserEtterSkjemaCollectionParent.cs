/*
 * Exposes DoserEtterSkjema only as a read-only non-generic enumerator, with no collection
 * property.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  public interface IDoserEtterSkjemaCollectionParent
  {
    IEnumerator DoserEtterSkjemaEnum { get; }
  }

}
