using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Saves and loads settings as XML under the user's application data folder.
    /// </summary>
    public class ConfigHandler
    {
        const string COMPANY_NAME = "Example Company";

        /// <summary>
        /// Tries to read the text file from 
        /// </summary>
        /// <param name="applicationName"></param>
        /// <returns></returns>
        public static T ReadUserConfig<T>(string applicationName) where T : new()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return ReadConfig<T>(folder, applicationName);
        }

        /// <summary>
        /// Writes the configuration to the users config file.
        /// </summary>
        /// <param name="applicationName"></param>
        /// <param name="config">object to write to the config file. Uses xml serialization.</param>
        public static void WriteUserConfig(string applicationName, object config)
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            WriteConfig(folder, applicationName, config);
        }

        /// <summary>
        /// Write the configuraiton to a stream.
        /// </summary>
        /// <param name="writeToStream"></param>
        /// <param name="config"></param>
        public static void WriteToStream(Stream writeToStream, object config)
        {
            // Writing
            var settings = new System.Xml.XmlWriterSettings();
            // An XmlWriter on a stream writes the declaration and bytes in UTF-8.
            settings.Encoding = Encoding.GetEncoding("UTF-8");
            settings.Indent = true;

            using (var writer = System.Xml.XmlWriter.Create(writeToStream, settings))
            {
                System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
                // The empty prefix mapping drops the default xsi and xsd namespace declarations
                // from the root element.
                namespaces.Add("", ""); // no name space required

                XmlSerializer serializer = new XmlSerializer(config.GetType());
                serializer.Serialize(writer, config, namespaces);
            }
            // A MemoryStream is rewound so the caller can read it straight away; other streams are
            // left at the end.
            if (writeToStream is MemoryStream) writeToStream.Position = 0;
        }

        /// <summary>
        /// Write the configuraiton to a StringBuilder.
        /// </summary>
        /// <param name="writeToSB"></param>
        /// <param name="config"></param>
        public static void WriteToStringBuilder(StringBuilder writeToSB, object config)
        {
            // Writing
            var settings = new System.Xml.XmlWriterSettings();
            settings.Encoding = Encoding.GetEncoding("UTF-8");
            settings.Indent = true;

            // A StringBuilder target is UTF-16 text, so the Encoding setting has no effect here.
            using (var writer = System.Xml.XmlWriter.Create(writeToSB, settings))
            {
                System.Xml.Serialization.XmlSerializerNamespaces namespaces = new System.Xml.Serialization.XmlSerializerNamespaces();
                namespaces.Add("", "");

                var serializer = new XmlSerializer(config.GetType());
                serializer.Serialize(writer, config, namespaces);
            }

        }

        public static T ReadFromStream<T>(Stream readFromStream)
        {
            using (var r = new System.Xml.XmlTextReader(readFromStream))
            {
                // Turns off external resource resolution while deserializing.
                r.XmlResolver = null;
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(r);
            }
        }


        public static void WriteToFile(string path, object config)
        {
            // Despite the name, this holds the directory part of the path; it is empty for a bare
            // file name.
            string configFileName = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(configFileName) && !Directory.Exists(configFileName))
            {
                // Config directory doesn't exist, create it
                Directory.CreateDirectory(configFileName);
            }
            // FileMode.Create truncates any existing file.
            using (FileStream s = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                WriteToStream(s, config);
                s.Close();
            }
        }

        public static T ReadFromFile<T>(string path) where T : new()
        {
            // A missing file gives a new T for reference types and the default value for value
            // types.
            if (!File.Exists(path))
                return default(T)==null?new T():default(T); // if exists, return the default, else, if this is not a direct value type, create a new one via activator
        
   
            using (FileStream r = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return ReadFromStream<T>(r);
            }
        }

        #region public static T ReadConfig<T>(string applicationDataFolder, string applicationName) where T : new()
        /// <summary>
        /// The configuration will be serialized into path/vu/applicationName/applicationName.config
        /// After deserialization the stream will be closed. Next call to this method for the
        /// same userName and configurationSubDir will open the stream again and recreate the configuration.
        /// 
        /// If the file does not exist an empty configuration will be returned.
        /// </summary>
        /// <typeparam name="T">Type of configuration class</typeparam>
        /// <returns></returns>
        private static T ReadConfig<T>(string applicationDataFolder, string applicationName) where T : new()
        {
            string configFileName = GetConfigFilePath(applicationDataFolder, applicationName);

            return ReadFromFile<T>(configFileName);
        }
        #endregion

         #region static void WriteConfig(string applicationDataFolder, string applicationName, object config)
        /// <summary>
        /// The configuration is serialized into path/vu/applicationName/applicationName.config
        /// 
        /// </summary>
        /// <param name="config"></param>
        private static void WriteConfig(string applicationDataFolder, string applicationName, object config)
        {
            string configFileName = GetConfigFilePath(applicationDataFolder, applicationName);

            WriteToFile(configFileName, config);
        }
        #endregion

        #region static string GetConfigFilePath(string applicationDataFolder, string applicationName)
        /// <summary>
        /// Example: folder "C:\Users\a\AppData\Roaming", app "Foo" gives "...\Roaming\Example
        /// Company\Foo\Foo.config".
        /// </summary>
        private static string GetConfigFilePath(string applicationDataFolder, string applicationName)
        {
            string companyFolder = Path.Combine(applicationDataFolder, COMPANY_NAME);
            string app = Path.Combine(companyFolder, applicationName);
            return Path.Combine(app, applicationName + ".config");
        }
        #endregion
    }
}
