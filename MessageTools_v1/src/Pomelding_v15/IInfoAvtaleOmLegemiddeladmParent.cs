/*
 * The property has only a getter, so this interface offers no way to replace the
 * InfoAvtaleOmLegemiddeladm element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
	public interface IInfoAvtaleOmLegemiddeladmParent
	{
    XmlClasses.InfoAvtaleOmLegemiddeladm InfoAvtaleOmLegemiddeladm { get; }
	}
}
