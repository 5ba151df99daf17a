/*
 * Gives parents of AnbefaltVidereTiltak entries a non-generic enumerator and a settable
 * collection. XmlClasses here resolves against the Pomelding_v15 namespace first.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAnbefaltVidereTiltakCollectionParent

  public interface IAnbefaltVidereTiltakCollectionParent
  {
    IEnumerator AnbefaltVidereTiltakEnum { get; }

    XmlClasses.AnbefaltVidereTiltakCollection AnbefaltVidereTiltakCollection { get; set; }
  }

  #endregion IAnbefaltVidereTiltakCollectionParent
}
