/*
 * Reads and probes the server configuration file through the serialization helpers inherited from
 * ConfigHandler. All three methods are static, and each opens its own handle on the path, so they
 * share no state and can be called in any order. LoadULServerConfig always yields a usable object
 * by creating or defaulting the config. ReadServerConfig only reads: it returns null for a missing
 * file and lets parse errors reach the caller. CheckIfConfigIsWritable checks whether the path can
 * be opened for writing before a save is attempted.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class ULConfigHandler : ConfigHandler
    {
        /// <summary>
        /// A missing file is created with default settings. An empty or unreadable file silently
        /// falls back to defaults. The file is then written again, except an unreadable one, which
        /// is left as it is.
        /// </summary>
        public static ULServerConfig LoadULServerConfig(string path)
        {
            var fileinfo = new FileInfo(path);

            if (!fileinfo.Exists)
            {
                var newConfig = new ULServerConfig();

                try
                {
                    WriteToFile(path, newConfig);
                }
                catch (Exception ex)
                {
                    throw new Exception("Unable to create server config file. Error: " + ex.Message, ex);
                }

                return newConfig;
            }

            ULServerConfig config;
            var parseFailed = false;
            using (var stream = fileinfo.OpenRead())
            {
                // A zero-length file is not passed to the deserializer, which would fail on it.
                // Defaults are used instead, and they are written back further down.
                if (stream.Length == 0)
                {
                    config = new ULServerConfig();
                }
                else
                {
                    try
                    {
                        config = ReadFromStream<ULServerConfig>(stream);
                    }
                    catch (Exception)
                    {
                        config = new ULServerConfig();
                        // The flag is read only after the stream is closed. It decides whether
                        // WriteToFile runs, so the defaults in memory never replace content that
                        // failed to parse.
                        parseFailed = true;
                    }
                }

                // Null can only come from ReadFromStream returning null, because both other
                // branches construct a new object.
                if (config == null)
                    throw new NullReferenceException(string.Format("Unable to open config file for Galbemex Samhandling Link Server, created ULServerConfig object was null, path: {0}", path));

                // The read handle is released before WriteToFile reopens the same path. The using
                // block's Dispose afterwards is then a second close of a closed stream.
                stream.Close();
                if (!parseFailed)
                    WriteToFile(path, config);
            }

            return config;
        }

        public static ULServerConfig ReadServerConfig(string path)
        {
            ULServerConfig readConfig = null;

            var fileInfo = new FileInfo(path);
            // A missing file gives null rather than defaults, and nothing is created on disk.
            if (fileInfo.Exists)
            {
                FileStream stream = null;
                try
                {
                    stream = fileInfo.Open(FileMode.Open, FileAccess.Read);
                    readConfig = ReadFromStream<ULServerConfig>(stream);
                }
                finally
                {
                    // The stream is released even when deserialization throws. The exception still
                    // propagates, unlike in LoadULServerConfig.
                    if (stream != null)
                        stream.Close();
                }
            }

            return readConfig;
        }

        public static bool CheckIfConfigIsWritable(string path)
        {
            var fileInfo = new FileInfo(path);
            // A file that does not exist counts as writable, because only opening an existing file
            // is tested.
            if (fileInfo.Exists)
            {
                FileStream fileStream = null;
                try
                {
                    // Opening with ReadWrite access is the test itself; nothing is written. A
                    // read-only attribute, missing permission or another process's lock makes the
                    // open fail.
                    fileStream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite);
                    fileStream.Close();
                    return true;
                }
                catch (SystemException)
                {
                    // IOException and UnauthorizedAccessException both derive from
                    // SystemException, so sharing and permission failures end up here as false.
                    return false;
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Close();
                }
            }
            else return true;
        }
    }
}
