/*
 * FasteUkedager entries are offered as a non-generic enumerator and a settable CSCollection from
 * the Pomelding_v15 XmlClasses namespace imported above.
 */
using System.Collections;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IFasteUkedagerCollectionParent

  public interface IFasteUkedagerCollectionParent
  {
    IEnumerator FasteUkedagerEnum { get; }

    CSCollection FasteUkedagerCollection { get; set; }
  }

  #endregion IFasteUkedagerCollectionParent
}
