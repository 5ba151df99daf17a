/*
 * Exposes one TidsfestetHendelse element through a property with a getter and a setter.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ITidsfestetHendelseParent

  public interface ITidsfestetHendelseParent
  {
    XmlClasses.TidsfestetHendelse TidsfestetHendelse { get; set; }
  }

  #endregion ITidsfestetHendelseParent
}
