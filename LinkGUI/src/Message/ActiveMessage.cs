/*
 * Wraps one message header and exposes, as change-notifying properties, whether the message has
 * payload or enveloped contents on the server and whether its type can be previewed. All three are
 * refreshed whenever a different header is assigned. Every read of message contents goes through
 * GetContents, which sends access log details with the request and, when the server asks for them,
 * collects a reason from the user before asking again. The save, Base64 and log actions build on
 * this to write contents or the message's processing log to a file, a window or the clipboard.
 */
using System;
using System.Text;
using System.Windows;
using System.IO;
using Microsoft.Win32;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public class ActiveMessage : NotifyPropertyChangedBase
    {
        #region Constructor

        public ActiveMessage()
        {
        }

        public ActiveMessage(ULMessageHeader messageHeader)
        {
            MessageHeader = messageHeader;
        }

        #endregion

        #region Properties

        private ULMessageHeader _messageHeader;
        /// <summary>
        /// Assigning the same header does nothing. A different header first refreshes the flags,
        /// which takes two web service calls, and only then raises the change for MessageHeader, so
        /// listeners see up-to-date flags.
        /// </summary>
        public ULMessageHeader MessageHeader
        {
            get => _messageHeader;
            set
            {
                if (_messageHeader == value) return;
                _messageHeader = value;
                UpdateActiveMessage();
                NotifyPropertyChanged("MessageHeader");
            }
        }

        /// <summary>
        /// With no header, all three flags are cleared without calling the server.
        /// </summary>
        private void UpdateActiveMessage()
        {
            if (MessageHeader == null)
            {
                HasPayloadContents = false;
                HasEnvelopedContents = false;
                SupportsPayloadPreview = false;
                return;
            }

            HasPayloadContents = ULDataSources.WebService.hasMessageContents(MessageHeader.MessageMasterId, enumMessageContentType.TYPE_PAYLOAD);
            HasEnvelopedContents = ULDataSources.WebService.hasMessageContents(MessageHeader.MessageMasterId, enumMessageContentType.TYPE_ENVELOPED);
            SupportsPayloadPreview = MessageSerializer.SupportsPreview(MessageHeader.MessageType);
        }

        private bool _hasPayloadContents;
        /// <summary>
        /// This flag and the two below raise PropertyChanged only when the value actually changes.
        /// </summary>
        public bool HasPayloadContents
        {
            get => _hasPayloadContents;
            set
            {
                if (_hasPayloadContents == value) return;
                _hasPayloadContents = value;
                NotifyPropertyChanged("HasPayloadContents");
            }
        }

        private bool _hasEnvelopedContents;
        public bool HasEnvelopedContents
        {
            get => _hasEnvelopedContents;
            set
            {
                if (_hasEnvelopedContents == value) return;
                _hasEnvelopedContents = value;
                NotifyPropertyChanged("HasEnvelopedContents");
            }
        }

        private bool _supportsPayloadPreview;
        public bool SupportsPayloadPreview
        {
            get => _supportsPayloadPreview;
            set
            {
                if (_supportsPayloadPreview == value) return; 
                _supportsPayloadPreview = value;
                NotifyPropertyChanged("SupportsPayloadPreview");
            }
        }

        #endregion

        #region HasContents

        public ULMessageContents GetPayloadContents(Window owner)
        {
            return GetContents(owner, enumMessageContentType.TYPE_PAYLOAD);
        }

        public ULMessageContents GetEnvelopedContents(Window owner)
        {
            return GetContents(owner, enumMessageContentType.TYPE_ENVELOPED);
        }

        /// <summary>
        /// Returns null when there is no header or the user cancels the reason prompt. The first
        /// request carries the time and user names but no reason. If the response sets
        /// NeedAccessDetails, the reason is gathered and the request is repeated with the reason
        /// and a fresh timestamp, and that second response is returned as is.
        /// </summary>
        private ULMessageContents GetContents(Window owner, enumMessageContentType contentType)
        {
            if (MessageHeader == null)
                return null;
            
            ULAccessLogInfo accessLogInfo = new ULAccessLogInfo();
            accessLogInfo.DateAccessed = DateTime.Now;
            accessLogInfo.WindowsUsername = Environment.UserDomainName + "\\" + Environment.UserName;
            if (UserLogin.User != null)
            {
                accessLogInfo.LinkUsername = UserLogin.User.Username;
            }
            ULMessageContents contents = ULDataSources.WebService.getMessageContents(MessageHeader.MessageMasterId, contentType, 0, accessLogInfo);

            // Determine if popup should be shown
            if (contents.NeedAccessDetails)
            {
                // Set reason
                accessLogInfo.GivenReason = getAccessLogInfoReason(owner);
                if (accessLogInfo.GivenReason != null)
                {
                    // Append accesslog and retrieve message contents again
                    accessLogInfo.DateAccessed = DateTime.Now;
                    contents = ULDataSources.WebService.getMessageContents(MessageHeader.MessageMasterId, contentType, 0, accessLogInfo);
                }
                else
                {
                    return null; //Bruker kansellerte forespørselen om årsak til henting innhold og vi returnerer null
                }
            }
            return contents;
        }

        /// <summary>
        /// Administrators whose server setting disables the popup skip the dialog and are logged
        /// with the fixed reason "Administrator". Everyone else gets a modal AccessLogDialog. Only
        /// an OK result (true) returns its reason; cancelling or closing returns null.
        /// </summary>
        private string getAccessLogInfoReason(Window owner)
        {
            bool noAccessesLogPopupRequired = false;
            if (UserLogin.IsAdministrator())
            {
                if (ULDataSources.WebService.getDisableAccessLogPopup())
                    noAccessesLogPopupRequired = true;
            }

            if (noAccessesLogPopupRequired)
            {
                return "Administrator";
            }
                    
            AccessLogDialog accessLogDialog = new AccessLogDialog(owner);
            var result = accessLogDialog.ShowDialog();
            if (result != null && result.Value)
                return accessLogDialog.GivenReason;
            return null;
        }

        #region Save

        /// <summary>
        /// Passes a null owner, so any reason dialog opens without an owner window. Returns
        /// silently when access was cancelled or the server returned no bytes.
        /// </summary>
        public void SaveEnveloped()
        {
            ULMessageContents contents = GetEnvelopedContents(null);
            if (contents == null)
                return;

            if (contents.MessageContents == null)
            {
                return;
            }

            SaveMessageContents(contents);
        }

        /// <summary>
        /// Follows the same steps as SaveEnveloped, but for the payload contents.
        /// </summary>
        public void SavePayload()
        {
            ULMessageContents contents = GetPayloadContents(null);
            if (contents == null)
                return;

            if (contents.MessageContents == null)
            {
                return;
            }

            SaveMessageContents(contents);
        }

        /// <summary>
        /// Uses the Win32 save dialog, whose ShowDialog returns bool?, so both false and null count
        /// as cancel. The bytes are written only when the first filter is selected. Write failures
        /// are shown to the user instead of being thrown.
        /// </summary>
        private static void SaveMessageContents(ULMessageContents messageContents)
        {
            var sfd = new SaveFileDialog {Filter = "Binary data (*.txt)|*.txt"};
            var result = sfd.ShowDialog();

            if (result != true)
                return;

            var filTerIndex = sfd.FilterIndex;

            if (filTerIndex != 1)
                return;

            try
            {
                File.WriteAllBytes(sfd.FileName, messageContents.MessageContents);
            }
            catch (Exception e)
            {
                DialogHandler.Error("An error occurred while writing to file.", e);
            }
        }

        #endregion

        #region Show as Base64

        /// <summary>
        /// Opens a non-modal window, so the caller continues as soon as it is shown.
        /// </summary>
        public void ShowPayloadBase64(Window owner)
        {
            ULMessageContents contents = GetPayloadContents(owner);
            if (contents == null)
                return;
            var window = new Base64Window(owner, contents.MessageContents);
            window.Show();
        }

        public void ShowEnvelopedBase64(Window owner)
        {
            ULMessageContents contents = GetEnvelopedContents(owner);
            if (contents == null)
                return;
            var window = new Base64Window(owner, contents.MessageContents);
            window.Show();
        }

        #endregion

        #region Log

        /// <summary>
        /// The clipboard is left untouched when the server returns no log.
        /// </summary>
        public void CopyLog()
        {
            var logText = GetLog();
            if (logText != null)
                Clipboard.SetText(logText);
        }

        /// <summary>
        /// Builds one block per process: a blank line, the process header with its status, another
        /// blank line, then each entry's text on its own line. A null log yields null, and an empty
        /// log yields an empty string.
        /// </summary>
        private string GetLog()
        {
            var sb = new StringBuilder();
            var log = ULDataSources.WebService.getMessageLog(MessageHeader.MessageMasterId);
            if (log == null)
                return null;
            foreach (var logProcess in log)
            {
                sb.AppendLine();
                sb.AppendLine(MessageProcessHelper.GetHeaderTextWithStatus(logProcess));
                sb.AppendLine();
                foreach (var logEntry in logProcess.LogEntries)
                {
                    sb.AppendLine(logEntry.LogText);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The suggested file name appends the message id; for example, id 42 gives
        /// LinkLog_MessageId42.
        /// </summary>
        public void SaveLog()
        {
            var sfd = new SaveFileDialog
              {
                  Filter = "Text file (*.txt)|*.txt",
                  FileName = "LinkLog_MessageId" + MessageHeader.MessageMasterId
              };

            var result = sfd.ShowDialog();

            if (result != true)
                return;

            try
            {
                // As with the contents save, write failures are reported to the user and not
                // rethrown.
                File.WriteAllText(sfd.FileName, GetLog());
            }
            catch (Exception e)
            {
                DialogHandler.Error("An error occurred while writing to file.", e);
            }
        }

        #endregion

        #endregion
    }
}
