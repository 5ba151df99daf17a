/*
 * Exposes one Sykepleierdokumentasjon element through a single property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region ISykepleierdokumentasjonParent

	public interface ISykepleierdokumentasjonParent
	{
		XmlClasses.Sykepleierdokumentasjon Sykepleierdokumentasjon { get; set; }
	}

  #endregion ISykepleierdokumentasjonParent

}
