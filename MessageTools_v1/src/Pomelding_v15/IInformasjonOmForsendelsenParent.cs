/*
 * Exposes one InformasjonOmForsendelsen element through a single property that can be read and
 * replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInformasjonOmForsendelsenParent

	public interface IInformasjonOmForsendelsenParent
	{
		XmlClasses.InformasjonOmForsendelsen InformasjonOmForsendelsen { get; set; }
	}

  #endregion IInformasjonOmForsendelsenParent
}
