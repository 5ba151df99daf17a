/*
 * Exposes one TilleggsopplysningPasient element through a single property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITilleggsopplysningPasientParent

  public interface ITilleggsopplysningPasientParent
  {
    XmlClasses.TilleggsopplysningPasient TilleggsopplysningPasient { get; set; }
	}

  #endregion ITilleggsopplysningPasientParent
}
