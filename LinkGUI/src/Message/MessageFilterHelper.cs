/*
 * Provides the fixed message type names used to filter transport receipts and application
 * receipts.
 */
#region Using Directives

using System.Collections.ObjectModel;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    internal class MessageFilterHelper
    {
        public static ObservableCollection<string> TransportReceipts()
        {
            // Returns a new collection on each call, so a caller can change its copy without
            // affecting others.
            return new ObservableCollection<string> {"EBXML_ACKNOWLEDGMENT"};
        }

        public static ObservableCollection<string> ApplicationReceipts()
        {
            return new ObservableCollection<string> {"APPREC"};
        }
    }
}
