/*
 * Names the two receipt kinds that message filtering can show.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public enum enumMessageFilteringOption
    {
        ShowApplicationReceipts,
        ShowTransportReceipts
    }

}
