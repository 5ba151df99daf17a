/*
 * Gives access to a parent's OpplysningerAndreFaggrupper children in two ways: a non-generic
 * IEnumerator that yields untyped objects to cast, or the settable typed collection itself.
 */
using System.Collections;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses
{

  #region IOpplysningerAndreFaggrupperCollectionParent

  public interface IOpplysningerAndreFaggrupperCollectionParent
  {
    IEnumerator OpplysningerAndreFaggrupperEnum { get; }

    OpplysningerAndreFaggrupperCollection OpplysningerAndreFaggrupperCollection { get; set; }
  }

  #endregion IOpplysningerAndreFaggrupperCollectionParent

}
