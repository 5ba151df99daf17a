/*
 * Exposes one OpplysningerOmHjelpemidler element through a property with a getter and a setter.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IOpplysningerOmHjelpemidlerParent

  public interface IOpplysningerOmHjelpemidlerParent
  {
    XmlClasses.OpplysningerOmHjelpemidler OpplysningerOmHjelpemidler { get; set; }
  }

  #endregion IOpplysningerOmHjelpemidlerParent
}
