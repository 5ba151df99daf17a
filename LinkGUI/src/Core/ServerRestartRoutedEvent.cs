using System.Windows;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// Raised (bubbling) by a screen whose change the server must reload; MainWindow handles it.
    /// </summary>
    public static class ServerRestartRoutedEvent
    {
        public static readonly RoutedEvent ServerRestartEvent = EventManager.RegisterRoutedEvent(
            "ServerRestart", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ServerRestartRoutedEvent));
    }
}
