/*
 * Exposes a parent's TidsfestetHendelse children in two ways: a read-only non-generic IEnumerator,
 * and a typed collection that callers can also replace.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{
  #region ITidsfestetHendelseCollectionParent

  public interface ITidsfestetHendelseCollectionParent
  {
    IEnumerator TidsfestetHendelseEnum { get; }

    TidsfestetHendelseCollection TidsfestetHendelseCollection { get; set; }
  }

  #endregion ITidsfestetHendelseCollectionParent
}
