/*
 * Factory contract that creates business layer and message inserter instances.
 */
namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	public interface IBusinessFactory
	{
		IBusinessLayer CreateBusinessLayer();
	    IMessageInserter CreateMessageInserter();
	}
}
