/*
 * InfoVurderinger children are exposed as a read-only non-generic enumerator and a typed
 * collection that can be replaced.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoVurderingerCollectionParent

  public interface IInfoVurderingerCollectionParent
  {
    IEnumerator InfoVurderingerEnum { get; }

    XmlClasses.InfoVurderingerCollection InfoVurderingerCollection { get; set; }
  }
  #endregion IInfoVurderingerCollectionParent
}
