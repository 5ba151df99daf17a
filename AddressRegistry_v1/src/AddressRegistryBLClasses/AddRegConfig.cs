/*
 * Holds the address registry server's settings: whether its web service server is on, the port it
 * listens on, the HER web service settings and the database settings. It saves them to and loads
 * them from a fixed file in the application's base directory. Setters raise change notifications
 * so bound settings screens stay in step, and the two nested configs are created lazily with
 * defaults, so their getters never return null. LoadConfig can fall back to a freshly written
 * default file, and the IDataErrorInfo indexer lets binding validation check the port.
 */
using System;
using System.ComponentModel;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public class AddRegConfig : NotifyPropertyChangedBase, IDataErrorInfo
    {
        /// <summary>
        /// File name only; GetConfigFileName joins it to the AppDomain base directory, so
        /// LoadConfig and SaveConfig always use the same file.
        /// </summary>
        private const string CONFIG_FILENAME = "addreg.config";

        private HerWSConfig _herWSConfig;
        private DBConfig _dbConfig;
        /// <summary>
        /// Defaults for a config built from scratch, which is what CreateNewConfig writes; 9006
        /// lies inside the 1–65535 range the indexer checks.
        /// </summary>
        private bool _enableWebserviceServer = true;
        private int _port = 9006;

        #region Properties

        public bool EnableWebserviceServer
        {
            get
            {
                return _enableWebserviceServer;
            }
            set
            {
                // Notifies only on a real change, so setting the same value again raises no
                // PropertyChanged.
                if (_enableWebserviceServer != value)
                {
                    _enableWebserviceServer = value;
                    this.NotifyPropertyChanged("EnableWebserviceServer");
                }
            }
        }

        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                if (_port != value)
                {
                    _port = value;
                    this.NotifyPropertyChanged("Port");
                }
            }
        }

        public HerWSConfig HerWSConfig
        {
            get
            {
                // Created on first read so callers never get null; this lazy creation goes through
                // the field and raises no notification.
                if (null == _herWSConfig)
                {
                    _herWSConfig = new HerWSConfig();
                }
                return _herWSConfig;
            }
            set
            {
                if (_herWSConfig != value)
                {
                    _herWSConfig = value;
                    this.NotifyPropertyChanged("HerWSConfig");
                }
            }
        }

        public DBConfig DBConfig
        {
            get
            {
                if (null == _dbConfig)
                {
                    // Defaults apply only when no DBConfig was assigned: SqlServerNotMars as
                    // provider and "AddressRegistry" as database name. One assigned through the
                    // setter keeps its own values.
                    _dbConfig = new DBConfig();
                    _dbConfig.Provider = DatabaseType.SqlServerNotMars;
                    _dbConfig.Database = "AddressRegistry";
                }
                return _dbConfig;
            }
            set
            {
                // Reference comparison, so assigning the same instance again raises nothing.
                if (_dbConfig != value)
                {
                    _dbConfig = value;
                    this.NotifyPropertyChanged("DBConfig");
                }
            }
        }

        #endregion

        #region Methods

        public static string GetConfigFileName()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIG_FILENAME);
        }

        /// <summary>
        /// With createFile true, a missing or zero-length file is replaced by a default config that
        /// is written to disk and returned. With false, a missing file throws FileNotFoundException
        /// and an empty one throws a plain Exception. A reader result of null throws
        /// NullReferenceException in both modes.
        /// </summary>
        public static AddRegConfig LoadConfig(bool createFile)
        {
            string path = AddRegConfig.GetConfigFileName();
            FileInfo fileInfo = new FileInfo(path);

            if (!fileInfo.Exists)
            {
                if (createFile)
                {
                    return AddRegConfig.CreateNewConfig();
                }
                else
                {
                    throw new FileNotFoundException("Config file for AddReg Server not found", path);
                }
            }

            AddRegConfig config;
            using (FileStream fileStream = fileInfo.OpenRead())
            {
                if (fileStream.Length == 0)
                {
                    if (createFile)
                    {
                        // The read handle must be closed first, because CreateNewConfig writes
                        // this same file through SaveConfig and an open read stream would block
                        // that write.
                        fileStream.Close();
                        config = CreateNewConfig();
                    }
                    else
                    {
                        throw new Exception(string.Format("Config file for AddReg Server is empty, path: {0}", path));
                    }
                }
                else
                {
                    config = ConfigHandler.ReadFromStream<AddRegConfig>(fileStream);
                }

                if (null == config)
                {
                    throw new NullReferenceException(string.Format("Unable to open config file for AddReg Server, created AddRegConfig object was null, path: {0}", path));
                }
                fileStream.Close();
            }
            return config;
        }

        /// <summary>
        /// Saves the defaults at once, so the next LoadConfig finds a non-empty file.
        /// </summary>
        private static AddRegConfig CreateNewConfig()
        {
            AddRegConfig config = new AddRegConfig();
            AddRegConfig.SaveConfig(config);
            return config;
        }

        /// <summary>
        /// Writes to the file LoadConfig reads, under the base directory.
        /// </summary>
        public static void SaveConfig(AddRegConfig config)
        {
            ConfigHandler.WriteToFile(GetConfigFileName(), config);
        }
        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                // Null means there is no object-level error; checks are made per property in the
                // indexer.
                return null;
            }
        }

        [DoNotAutoTestMe]
        public string this[string columnName]
        {
            get
            {
                string result = null;

                // Only "Port" is checked; every other property name gets null, meaning valid.
                // ValidationHelper.NumericRange supplies the message for a port outside 1–65535,
                // for example 0 or 70000.
                switch (columnName)
                {
                    case "Port":
                        result = ValidationHelper.NumericRange(_port, 1, 65535);
                        break;
                }

                return result;
            }
        }

        #endregion


    }
}
