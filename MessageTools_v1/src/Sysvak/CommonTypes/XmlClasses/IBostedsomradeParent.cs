/*
 * Lets an implementing type expose a gettable and settable Bostedsomrade value.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	public interface IBostedsomradeParent
	{
		Bostedsomrade Bostedsomrade
		{
			get;
			set;
		}
	}
}
