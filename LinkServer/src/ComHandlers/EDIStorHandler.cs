/*
 * Moves EDI messages between this program and an FTP server that has an "outgoing" and an
 * "incoming" directory. SendMessage uploads one message to "outgoing" under a name built from the
 * partner's email address and the ebXML message id. GetMessages calls CheckMessages to list
 * "incoming" and pair each file with a matching ".hash" file. It then downloads each file into a
 * new message inside a transaction and checks its MD5 against the hash file when there is one.
 * Only after the transaction commits does it delete the file and its hash file from the server.
 * Every operation opens its own FtpClient inside a using block, so no connection is shared between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Transactions;
using Starksoft.Net.Ftp;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class EDIStorHandler : FtpBase, IOutputHandler, IInputHandler
    {
        /// <summary>
        /// Set only by the endpoint constructor. GetMessages reads it for the adapter object and
        /// for Begin, so a handler built from settings alone can only send.
        /// </summary>
        private readonly IInputEndpoint _inputEndpoint;

        public EDIStorHandler(ULAdapterSatelliteFtp settings)
            : base(settings)
        {

        }

        /// <summary>
        /// The FTP settings come from the endpoint's adapter, so the endpoint and its Adapter must
        /// be non-null.
        /// </summary>
        public EDIStorHandler(IInputEndpoint inputEndpoint)
            : base(inputEndpoint.Adapter.AdapterFtp)
        {
            _inputEndpoint = inputEndpoint;
        }

        public void SendMessage(System.IO.Stream messageStream, ServerCommon.MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN)
        {
            // The out parameter is null on every path; an FTP upload yields no application
            // receipts.
            applicationReceipts = null;

            // Henter partnerens epost address (hele greia)
            if (message.DestinationPartner == null || message.DestinationPartner.Partner == null)
            {
                throw new Exception("Unable to send message with EDIStorHandler. DestinationPartner was null.");
            }

            ULpartnerBase partner = message.DestinationPartner.Partner;

            // Validerer at partneren har en epost addresse.
            if (String.IsNullOrEmpty(partner.EmailAddress))
            {
                throw new Exception(String.Format("Unable to send message with EDIStorHandler. The email address on partner ({0}) is empty.", partner.Name));
            }

            // Henter ebXml message id'et. Det vil også være filnavnet.
            if (message.DestinationEnvelopeEbXml == null || message.DestinationEnvelopeEbXml.EnvelopeEbxml == null)
            {
                throw new Exception("Unable to send message with EDIStorHandler. DestinationEnvelopeEbXml was null.");
            }

            ULenvelopeEbXml env = message.DestinationEnvelopeEbXml.EnvelopeEbxml;

            string ebXmlMessageId = env.EbXmlMessageId;

            if (String.IsNullOrEmpty(ebXmlMessageId))
            {
                throw new Exception("Unable to send message with EDIStorHandler. The ebXmlMessageId is empty.");
            }

            // The name is the partner's email address, a semicolon, the message id and ".WEX". For
            // message id M1 it ends in ";M1.WEX", and the same id always gives the same name.
            string filename = partner.EmailAddress + ";" + ebXmlMessageId + ".WEX";
            // The upload goes to the name with "partial" appended, for example ";M1.WEXpartial".
            // The ".WEX" name only appears through the rename once all bytes are on the server.
            string partialFilename = filename + "partial";

            try
            {
                using (FtpClient client = new FtpClient(Settings.Server, Settings.Port, Settings.Security))
                {
                    client.Open(Settings.Username, Settings.Password);

                    client.ChangeDirectory("outgoing");

                    client.PutFile(messageStream, partialFilename, FileAction.Create);

                    // If the upload throws, the rename is never reached, so a failed send can
                    // leave only a "partial" file behind.
                    client.Rename(partialFilename, filename);

                    client.Close();
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged when a log is given and then surfaced as a
                // TryAgainException.
                if (log != null)
                {
                    log.Error("Caught exception while sending a message to the EDI-Stor FTP server.", ex);
                }

                // An existing TryAgainException is rethrown as it is rather than wrapped a second
                // time.
                if (ex is TryAgainException)
                {
                    throw;
                }

                throw new TryAgainException(ex);
            }
        }

        public int GetMessages(IMessageInserter messageInserter, IBusinessLayer backend, ILog dummyLog)
        {
            // This runs outside the per-file try, so a listing failure propagates out of
            // GetMessages instead of being logged here.
            List<EDIStorFile> filesThatCanBeFetched = CheckMessages();

            if (filesThatCanBeFetched.Count > 0)
            {
                Log.Info(String.Format("Found ({0}) new messages on the ftp server", filesThatCanBeFetched.Count));
            }

            int returnValue = 0;

            // Iterer over filene
            foreach (EDIStorFile file in filesThatCanBeFetched)
            {
                try
                {
                    // The current file's name and modified date are written onto the endpoint's
                    // shared adapter object before Begin, so the new message carries this file's
                    // metadata. The next file overwrites these values.
                    ULAdapterSatellite adapterInfo = (ULAdapterSatellite)_inputEndpoint.Adapter;
                    adapterInfo.AdapterFtp.Filename = file.Filename;
                    adapterInfo.AdapterFtp.FileModifiedDate = file.FileModifiedDate;

                    ULMessageInfoAdapterMetadata messageInfoAdapterMetadata = new ULMessageInfoAdapterMetadata();
                    // Every message fetched by this handler gets this fixed message type.
                    messageInfoAdapterMetadata.MessageType = "NPRUTVEKSLING";

                    // A fresh connection is opened for each file, so one failing file does not
                    // leave a broken connection for the next.
                    using (FtpClient client = new FtpClient(Settings.Server, Settings.Port, Settings.Security))
                    {
                        using (TransactionScope trans = messageInserter.Begin(_inputEndpoint, adapterInfo, messageInfoAdapterMetadata))
                        {
                            LogOutputStringBuilder.Wrapper logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Info);

                            client.Open(Settings.Username, Settings.Password);

                            client.ChangeDirectory("incoming");

                            // Henter meldingen. Sjekker også hvis det finnes et tilhørende .hash med en .hash file.

                            long fileSize = client.GetFileSize(file.Filename);

                            logWrapper.Log.Info(String.Format("Found a message with filename ({0}) of size ({1}) on the ftp server ({2}). Will try to download the message", file.Filename, fileSize, Settings.Server));
                            int newMessageId;
                            byte[] fileHash;
                            // The download goes straight into the storage stream of the new
                            // message id, through the MD5 that the hash file is checked against.
                            // Disposing the stream ends the write before the log entry is added.
                            using (System.IO.Stream messageStream = messageInserter.GetNewMessageStream(out newMessageId))
                            using (MD5 md5 = MD5.Create())
                            using (CryptoStream hashingStream = new CryptoStream(messageStream, md5, CryptoStreamMode.Write))
                            {
                                // The bytes pass through the CryptoStream into the message stream,
                                // so the MD5 is computed during the same single download.
                                client.GetFile(file.Filename, hashingStream, false);
                                // The final block must be flushed before md5.Hash can be read;
                                // without it the hash is not finalized.
                                hashingStream.FlushFinalBlock();
                                fileHash = md5.Hash;
                            }

                            logWrapper.Log.Info(String.Format("Successfully downloaded ({0}).", file.Filename));

                            // Henter hash-filen fra serveren.
                            if (!String.IsNullOrEmpty(file.HashFilename))
                            {
                                long hashfileSize = client.GetFileSize(file.HashFilename);
                                logWrapper.Log.Info(String.Format("Found corresponding hash file called ({0}) of size ({1}). Will try to download the file.",
                                    file.HashFilename,
                                    hashfileSize
                                    ));

                                // The hash file is buffered separately and is not part of the
                                // stored message.
                                System.IO.Stream hashfileStream = StreamHelper.GetSafeStream(hashfileSize);
                                client.GetFile(file.HashFilename, hashfileStream, false);

                                logWrapper.Log.Info(String.Format("Successfully downloaded ({0}).", file.HashFilename));
                                logWrapper.Log.Info(String.Format("Will try to verify the hash of ({0}) against hash file ({1}).", file.Filename, file.HashFilename));

                                // The hash file holds the MD5 of the file in hex. A mismatch leaves
                                // the transaction uncompleted, so the file stays on the server.
                                hashfileStream.Position = 0;
                                string expectedHash = new System.IO.StreamReader(hashfileStream).ReadToEnd().Trim();
                                // BitConverter gives "0A-FF" for the bytes 0x0A and 0xFF, and
                                // removing the dashes gives "0AFF". That string is compared with
                                // the trimmed hash file text, ignoring case, so "0aff\n" in the
                                // hash file also matches.
                                if (!String.Equals(expectedHash, BitConverter.ToString(fileHash).Replace("-", ""), StringComparison.OrdinalIgnoreCase))
                                {
                                    throw new Exception(String.Format("The hash of ({0}) does not match hash file ({1}).", file.Filename, file.HashFilename));
                                }

                                logWrapper.Log.Info(String.Format("The hash of ({0}) is verified.", file.Filename));
                            }
                            else
                            {
                                logWrapper.Log.Info(String.Format("No corresponding .hash file found for filename ({0}). Unable to do check sum verification on this file.", file.Filename));
                            }

                            // The text collected by logWrapper during the download and the check
                            // is stored with the new message.
                            ULMessageLog messageLog = new ULMessageLog();
                            messageLog.LogText = logWrapper.Output;
                            messageInserter.InsertLogEntry(newMessageId, messageLog);

                            // Called once for each stored message, inside the same transaction
                            // scope.
                            backend.UpdateServiceInfo(0, 0, 1);

                            // Begin may return no scope, and then nothing here completes or
                            // disposes a transaction.
                            if (trans != null)
                            {
                                trans.Complete();

                                // Disposing the scope commits the transaction here, before the delete.
                                trans.Dispose();
                            }

                            // The count rises before the deletes, so a message already committed
                            // is counted even if a delete then throws.
                            returnValue++;

                            // Deletion only follows the commit. Any exception before this point
                            // leaves the file and its hash file on the server to be fetched again
                            // on a later run.
                            client.DeleteFile(file.Filename);
                            if (!String.IsNullOrEmpty(file.HashFilename))
                            {
                                client.DeleteFile(file.HashFilename);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one file is logged and the loop moves on to the next file.
                    Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Log.Error(String.Format("Exception while reading a message from an FTP server, adapter id ({0}), ftp server ({1}), ftp username ({2})",
                        _inputEndpoint.InputEndpointId, Settings.Server, Settings.Username), ex);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Always false, and assignments are ignored, so this handler never asks for an immediate
        /// run.
        /// </summary>
        public bool RunImmediately
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Returns a list of all the messages available on the server.
        /// </summary>
        private List<EDIStorFile> CheckMessages()
        {
            // Lists the incoming directory once. Names ending in ".hash" in any case become lookup
            // entries, and every other entry becomes an EDIStorFile.
            List<FtpItem> fileList = new List<FtpItem>();
            Dictionary<String, String> hashFiles = new Dictionary<string, string>();

            List<EDIStorFile> returnValue = new List<EDIStorFile>();

            using (FtpClient client = new FtpClient(Settings.Server, Settings.Port, Settings.Security))
            {
                client.Open(Settings.Username, Settings.Password);

                client.ChangeDirectory("incoming");

                // Få lister ut filene på ftp-serveren i den angitte mappen.
                FtpItemCollection items = client.GetDirList();

                // Skiller hash-filene fra de andre filene.
                foreach (FtpItem item in items)
                {
                    // The suffix test is done on the lowercased name, so ".HASH" and ".Hash" also
                    // count as hash files.
                    if (item.Name.ToLower().EndsWith(".hash"))
                    {
                        // The key is the lowercased name and the value is the real name, because
                        // later FTP calls need the real name. Two hash files whose names differ
                        // only in case give the same key, and Add then throws, which ends the
                        // whole listing.
                        hashFiles.Add(item.Name.ToLower(), item.Name);
                    }
                    else
                    {
                        fileList.Add(item);
                    }
                }

                // Itererer over alle de andre filene på ftp-serveren
                foreach (FtpItem item in fileList)
                {
                    EDIStorFile edi = new EDIStorFile();

                    edi.Filename = item.Name;
                    edi.FileModifiedDate = item.Modified;

                    // Finner hash-filen for denne
                    String hashFile;
                    // Pairing ignores case: a file "MSG1.xml" gets the hash file "msg1.xml.HASH",
                    // because both sides are lowercased. A file with no matching entry keeps a
                    // null HashFilename.
                    if (hashFiles.TryGetValue(item.Name.ToLower() + ".hash", out hashFile))
                    {
                        edi.HashFilename = hashFile;
                    }

                    returnValue.Add(edi);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Nothing to release; every FtpClient is disposed where it is created.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// One incoming file found by CheckMessages, with its listed modified date and the real
        /// name of its hash file when one matched.
        /// </summary>
        private class EDIStorFile
        {
            public string Filename { get; set; }
            public DateTime FileModifiedDate { get; set; }
            public string HashFilename { get; set; }
        }
    }
}
