/*
 * Marks a type that exposes a single AndreFagrapporter through one property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IAndreFagrapporterParent

	public interface IAndreFagrapporterParent
	{
		XmlClasses.AndreFagrapporter AndreFagrapporter { get; set; }
	}

  #endregion IAndreFagrapporterParent
}
