/*
 * Defines six routed UI commands for message actions: saving the payload or enveloped form,
 * showing either as Base64, and copying or saving the log. All six are created once in the static
 * constructor and exposed through read-only static properties. Every command binding and invoker
 * in the GUI therefore shares the same instances.
 */
using System.Windows.Input;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public  class MessageCommands 
    {
        private static RoutedUICommand _savePayload;
        private static RoutedUICommand _saveEnveloped;
        private static RoutedUICommand _showPayloadBase64;
        private static RoutedUICommand _showEnvelopedBase64;
        private static RoutedUICommand _copyLog;
        private static RoutedUICommand _saveLog;

        /// <summary>
        /// The static constructor runs before the first access to any property, so a getter never
        /// returns null.
        /// </summary>
        static MessageCommands()
        {
            // The arguments are the display text, the command name and the owner type that the
            // command is registered under.
            _savePayload = new RoutedUICommand("Save Message Payload", "SavePayload", typeof(MessageCommands));
            _saveEnveloped = new RoutedUICommand("Save Message Enveloped", "SaveEnveloped", typeof(MessageCommands));
            _showPayloadBase64 = new RoutedUICommand("Show Payload Base64", "ShowPayloadBase64", typeof(MessageCommands));
            _showEnvelopedBase64 = new RoutedUICommand("Show Enveloped Base64", "ShowEnvelopedBase64", typeof(MessageCommands));
            _copyLog = new RoutedUICommand("Copy Log To Clipboard", "CopyLog", typeof(MessageCommands));
            _saveLog = new RoutedUICommand("Save Message Log", "SaveLog", typeof(MessageCommands));
        }

        public static RoutedUICommand SavePayload
        {
            get { return _savePayload; }
        }

        public static RoutedUICommand SaveEnveloped
        {
            get { return _saveEnveloped; }
        }

        public static RoutedUICommand ShowPayloadBase64
        {
            get { return _showPayloadBase64; }
        }

        public static RoutedUICommand ShowEnvelopedBase64
        {
            get { return _showEnvelopedBase64; }
        }

        public static RoutedUICommand CopyLog
        {
            get { return _copyLog; }
        }

         public static RoutedUICommand SaveLog
        {
            get { return _saveLog; }
        }
    }
}
