/*
 * Base for message views that read the shown message from their data context.
 */
#region Using Directives

using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public class MessageUserControlBase : ULUserControl
    {
        public ActiveMessage ActiveMessage
        {
            // Null whenever DataContext is not an ActiveMessage.
            get { return DataContext as ActiveMessage; }
        }
    }
}
