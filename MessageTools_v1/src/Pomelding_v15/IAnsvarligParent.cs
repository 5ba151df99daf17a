/*
 * Exposes one Ansvarlig element through a single property with a getter and a setter.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAnsvarligParent

  public interface IAnsvarligParent
  {
    XmlClasses.Ansvarlig Ansvarlig { get; set; }
  }

  #endregion IAnsvarligParent

}
