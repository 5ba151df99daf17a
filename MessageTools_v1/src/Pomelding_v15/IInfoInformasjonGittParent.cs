/*
 * The property named InformasjonGitt is typed XmlClasses.InfoInformasjonGitt; it holds one element
 * that can be read and replaced.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  #region IInfoInformasjonGittParent

	public interface IInfoInformasjonGittParent
	{
		XmlClasses.InfoInformasjonGitt InformasjonGitt { get; set; }
	}

  #endregion IInfoInformasjonGittParent
}
