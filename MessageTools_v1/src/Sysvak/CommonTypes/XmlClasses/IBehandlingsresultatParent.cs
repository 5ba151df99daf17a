/*
 * Lets an implementing type expose a gettable and settable Behandlingsresultat value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public interface IBehandlingsresultatParent
	{
		Behandlingsresultat Behandlingsresultat
		{
			get;
			set;
		}
	}
}
