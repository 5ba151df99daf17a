/*
 * Contract for any control that can be told to refresh itself.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public interface IRefreshable
    {
        void Refresh();
    }
}
