/*
 * Uses a local directory as both an input and an output for messages. GetMessages first retries
 * deletions recorded by HDDBase, then reads each file in the directory. It inserts a file as a new
 * message unless the backend already holds a message with the same name, directory and creation
 * date, and then deletes the file either way. A FileSystemWatcher raises RunImmediately when files
 * are created or renamed in the directory, and GetMessages clears it at the start of each run.
 * SendMessage writes a message to a temporary file, renames it to an XML path and records that
 * path in LastWritePath.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class HDDHandler : HDDBase, IInputHandler, IOutputHandler
    {
        protected const int CHUNK_SIZE = 5485760;
        
        private readonly IInputEndpoint _inputEndpoint;
        private readonly IBusinessFactory _backendFactory;

        /// <summary>
        /// Stays null when no directory is configured or when creating the watcher threw.
        /// </summary>
        private System.IO.FileSystemWatcher _watcher = null;

        private bool _runImmediately;
        /// <summary>
        /// Raised by OnChanged and cleared at the start of GetMessages. A file that arrives during
        /// a run raises it again for the next run.
        /// </summary>
        public bool RunImmediately
        {
            get { return _runImmediately; }
            set { _runImmediately = value; }
        }

        /// <summary>
        /// Set only after the rename in SendMessage succeeds, so it holds the final XML path of the
        /// last message written.
        /// </summary>
        public string LastWritePath { get; private set; }

        #region Constructors

        /// <summary>
        /// Used for sending. _inputEndpoint stays null, so GetMessages on such an instance throws
        /// at its first check.
        /// </summary>
        public HDDHandler(ULAdapterSatelliteHdd settings, IBusinessFactory backendFactory)
            : base(settings)
        {
            _backendFactory = backendFactory;
            RunImmediately = false;
        }

        public HDDHandler(IInputEndpoint inputEndpoint, IBusinessFactory backendFactory)
            : this(inputEndpoint.Adapter.AdapterHdd, backendFactory)
        {
            _inputEndpoint = inputEndpoint;

            // Registrer event hvis katalogen finnes - og aktiver eventet
            if (!String.IsNullOrEmpty(base.Settings.Directory))
            {
                try
                {
                    // Any failure while setting up the watcher is swallowed below. The handler
                    // then still reads the directory when GetMessages is called, only without the
                    // early trigger.
                    _watcher = new System.IO.FileSystemWatcher(base.Settings.Directory);
                    // Filters for changes in file names -- we dont need anything else
                    _watcher.NotifyFilter = System.IO.NotifyFilters.FileName;

                    // Håndter Created og Renamed på samme måte - alle filer som dukker opp kommer inn som created først, og så blir de gjerne
                    // filtrert og ev. omdøpt til noe annet
                    _watcher.Renamed += new System.IO.RenamedEventHandler(OnChanged);
                    // Both events go to the same handler, so a file that appears under a temporary
                    // name and is later renamed triggers a run either way.
                    _watcher.Created += new System.IO.FileSystemEventHandler(OnChanged);

                    // Begin watching.
                    _watcher.EnableRaisingEvents = true;
                }
                catch
                { }
            }
        }
        #endregion

        #region IInputAdapter Members
        /// <summary>
        /// FileSystemWatcher raises this on a thread-pool thread, not on the thread that calls
        /// GetMessages. Only the flag is set here.
        /// </summary>
        private void OnChanged(Object source, System.IO.FileSystemEventArgs e)
        {
            // Sett at vi skal kjøre sånn at messaggen kommer frem til partneren så fort som mulig
            RunImmediately = true;
        }

        /// <summary>
        /// Clears RunImmediately before looking at the directory, so changes seen while files are
        /// processed raise it again.
        /// </summary>
        public int GetMessages(IMessageInserter messageInserter, IBusinessLayer backend, ILog dummyLog)
        {
            // Setter denne til ikke kjør immediately - oppdateres når nye filer dukker opp.
            RunImmediately = false;

            if (_inputEndpoint == null)
            {
                throw new Exception("Unable to GetMessages, inputEndpoint was null.");
            }

            // Runs before the directory check, so deletions recorded in FailedToDeleteFiles on
            // earlier runs are retried first.
            base.DeleteHangingFiles();

            if (String.IsNullOrEmpty(Settings.Directory))
            {
                return 0;
            }

            int numMessages = 0;

            var files = GetFiles();
            
            foreach(System.IO.FileInfo file in files)
            {
                try
                {
                    
                    LogOutputStringBuilder.Wrapper logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Info);

                    logWrapper.Log.Info(String.Format("Found 1 file in folder ({0}), filename ({1})", Settings.Directory, file.Name));

                    using (System.IO.FileStream fs = file.OpenRead())
                    {
                        // The name and creation date are stored on the shared adapter object.
                        // FileHasBeenReadBefore and Begin then both see the current file.
                        ULAdapterSatellite info = (ULAdapterSatellite)_inputEndpoint.Adapter;
                        info.AdapterHdd.FileName = file.Name;
                        info.AdapterHdd.FileCreatedDate = file.CreationTime;

                        // A file counts as read when the backend returns a non-zero message id for
                        // its name, directory and creation time. Such a file is not inserted
                        // again.
                        if(!FileHasBeenReadBefore(info))
                        {
                            InsertFile(info, fs, messageInserter, logWrapper);
                            numMessages++;
                            backend.UpdateServiceInfo(0, 0, 1);
                        }
                        else
                        {
                            // A duplicate is only logged, and it is still deleted below like a
                            // file that was inserted.
                            Log.Warn(String.Format("A file with filename ({0}), creation date ({1}) and directory ({2}) has been read before. Discarding this file as a duplicate.",
                                file.Name,
                                DateTimeHelper.ToISO8601(file.CreationTime),
                                _inputEndpoint.Adapter.AdapterHdd.Directory
                                ));
                        }

                        fs.Close();
                    }

                    // Nå er meldingen lest inn, og selve filen kan slettes.
                    try
                    {
                        // The read-only flag is cleared first, because File.Delete refuses a
                        // read-only file.
                        file.IsReadOnly = false;
                        file.Delete();
                    }
                    catch(Exception)
                    {
                        // The file is recorded under its unique identifier, once, so
                        // DeleteHangingFiles can retry it on later runs.
                        String uIdentifier = HDDBase.GetUniqueFileIdentifier(file);
                        if (!FailedToDeleteFiles.ContainsKey(uIdentifier))
                        {
                            FailedToDeleteFiles.Add(uIdentifier, null);
                        }

                        // The rethrow reaches the outer catch, which logs it. The message inserted
                        // above stays inserted and counted.
                        throw;
                    }

                    Log.Info(String.Format("Successfully fetched file ({0})", file.Name));
                }
                catch (Exception ex)
                {
                    Log.Error(String.Format("Exception while getting a file from the harddisk, adapter name ({0}), filepath ({1})", _inputEndpoint.InputEndpointName, Settings.Directory), ex);
                }
            }

            return numMessages;
        }

        /// <summary>
        /// Without a backend factory or a creation date, no lookup can be made, so the file is
        /// treated as new and inserted.
        /// </summary>
        private bool FileHasBeenReadBefore(ULAdapterSatellite info)
        {
            if (_backendFactory == null)
            {
                return false;
            }

            if (!info.AdapterHdd.FileCreatedDate.HasValue)
            {
                return false;
            }

            // Må opprette et eget objekt her da vi ikke vet noe om MessageInserter sin databasekobling.
            using (IBusinessLayer backend = _backendFactory.CreateBusinessLayer())
            {
                // Sjekker om vi har lest denne filen tidligere.
                ULMessageId id = backend.getMessageByHddAdapterFileInfo(info.AdapterHdd.FileName, info.AdapterHdd.Directory, info.AdapterHdd.FileCreatedDate.Value);
                // An id of 0 means no message matched the name, directory and creation date.
                if ((int)id != 0)
                {
                    return true;
                }   
            }
            return false;
        }

        protected void InsertFile(ULAdapterSatellite adapterInfo, System.IO.FileStream fs, IMessageInserter messageInserter, LogOutputStringBuilder.Wrapper logWrapper)
        {
            // Stays null unless overriding is enabled, and Begin then receives no metadata from
            // this handler.
            ULMessageInfoAdapterMetadata info = null;

            if (Settings.IsOverrideMessageType)
            {
                // Henter ut riktig meldingstype
                string messageType = Settings.OverrideMessageType;
                if (String.IsNullOrEmpty(messageType))
                {
                    throw new Exception("Message type overriding was enabled, but the specified message type was null or empty.");
                }

                logWrapper.Log.Info(String.Format("Overriding message type of incoming message to ({0}).",
                    messageType));

                info = new ULMessageInfoAdapterMetadata();
                info.MessageType = messageType;
            }

            using (TransactionScope trans = messageInserter.Begin(_inputEndpoint, adapterInfo, info))
            {
                // The stream is rewound because the caller has already opened it, and the copy
                // must start at the first byte.
                fs.Position = 0;

                int newMessageId;
                using (System.IO.Stream dest = messageInserter.GetNewMessageStream(out newMessageId))
                {
                    StreamHelper.CopyTo(fs, dest);
                }

                ULMessageLog messageLog = new ULMessageLog();
                messageLog.LogText = logWrapper.Output;
                messageInserter.InsertLogEntry(newMessageId, messageLog);

                // Begin may return no scope, and then there is nothing to complete.
                if (trans != null)
                {
                    trans.Complete();
                }
            }
        }

        public void SendMessage(System.IO.Stream messageStream, MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN)
        {
            applicationReceipts = null;
            
            // The message is first written under a temporary name. The final XML name only appears
            // after all bytes are flushed and the file is closed.
            string newFile = GetUniqueTmpFilePath();
            log.Info(String.Format("Going to write message to path ({0}).", newFile));

            using (System.IO.FileStream fs = new System.IO.FileStream(newFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                StreamHelper.CopyTo(messageStream, fs);

                fs.Flush();
                fs.Close();
            }

            log.Info("Successfully wrote message.");

            string xmlNewFile = GetUniqueXmlFilePath();
            log.Info(String.Format("Will rename file from {0} to {1}.", 
                System.IO.Path.GetFileName(newFile), 
                System.IO.Path.GetFileName(xmlNewFile)));

            // File.Move renames within the directory and throws if the destination already exists.
            // On failure the temporary file stays and LastWritePath is not updated.
            System.IO.File.Move(newFile, xmlNewFile);

            log.Info("Successfully renamed the file.");
            log.Info("Completed sending the message to the hdd adapter.");

            LastWritePath = xmlNewFile;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal when
        /// target and method match. Events are disabled before that, so no callback arrives
        /// mid-dispose.
        /// </summary>
        public void Dispose()
        {
            if (_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;
                _watcher.Renamed -= new System.IO.RenamedEventHandler(OnChanged);
                _watcher.Created -= new System.IO.FileSystemEventHandler(OnChanged);

                _watcher.Dispose();
                _watcher = null;
            }
        }

        #endregion
    }
}
