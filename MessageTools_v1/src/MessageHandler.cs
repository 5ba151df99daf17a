using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages
{
	/// <summary>
	/// MessageHandler: handles the serializaztion/deserialization and verification of samhandling xml messages.  
	/// </summary>
	public abstract class MessageHandler : CommonHandler
	{
		/// <summary>
		/// Over load this property to return the message object
		/// </summary>
		protected abstract object RootNode { get; }
		/// <summary>
		/// And the XmlSchemaSet for the message
		/// </summary>
		protected abstract XmlSchemaSet SchemaSet { get; }
		/// <summary>
		/// And the namespace of the message
		/// </summary>
		protected abstract string SerializeToNamespace { get; }
		/// <summary>
		/// Returns the name of the xslt resource
		/// </summary>
		/// <returns></returns>
		protected abstract string XsltResourceName();
		/// <summary>
		/// Return the location in the xmlns:xsi tag for the schema
		/// </summary>
		protected abstract string SchemaLocation { get; }

		protected virtual Encoding XmlEncoding
		{
			get{
				return Encoding.UTF8;
			}

		}
		/// <summary>
		/// My organization idents
		/// </summary>
		protected System.Collections.Generic.List<OrganizationIdent> MyOrganizationIdents { get; set; }

		/// <summary>
		/// If any extra namespaces needs to be added, overload me
		/// </summary>
		protected virtual System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> ExtraNamespaces()
		{
			var ret = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
			ret.Add(new System.Collections.Generic.KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
			return ret;
		}

		protected string GetXsltResourceName(MessageHandler mh)
		{
			return mh.XsltResourceName();
		}

		/// <summary>
		/// Writes the supplied xml stream to std out.
		/// This method is marked as Conditional("DEBUG") so the call will not
		/// be compiled in a release build.
		/// </summary>
		/// <param name="stream"></param>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void WriteXmlToConsole(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			Console.WriteLine(doc.OuterXml);
			stream.Seek(0, SeekOrigin.Begin);
		}

		/// <summary>
		/// Writes the supplied xml stream to a file
		/// This method is marked as Conditional("DEBUG") so the call will not
		/// be compiled in a release build.
		/// </summary>
		/// <param name="stream"></param>
		[System.Diagnostics.Conditional("DEBUG")]
		public static void WriteXmlToFile(MemoryStream stream, string filename)
		{
			if (!Path.IsPathRooted(filename))
			{
				if (!Directory.Exists("out"))
					Directory.CreateDirectory("out");
				filename = Path.Combine("out", filename);
			}

			stream.Seek(0, SeekOrigin.Begin);
			FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
			stream.WriteTo(fs);
			fs.Close();
			stream.Seek(0, SeekOrigin.Begin);
		}

		protected T DeserializeMessage<T>(Stream xmlStream, bool verifySchema) where T : class, IConvertToType
		{
			try
			{
				if (xmlStream == null)
					throw new SchemaValidationFailedException("Input stream was null");

				if (xmlStream.Length == 0)
					throw new SchemaValidationFailedException("Input stream was empty");

				if (verifySchema)
				{
					VerifySchema(xmlStream);
				}
				var messageNamespace = GetMessageNamespace(xmlStream);
				Type t;
				if (string.IsNullOrEmpty(messageNamespace))
				{
					t = typeof(T);
				}
				else
				{
					t = Namespaces.GetNamespaceRoot(messageNamespace);
				}

				xmlStream.Seek(0, SeekOrigin.Begin);

				var reader = XmlReader.Create(xmlStream);
				var xmlSerializer = new XmlSerializer(t);
				var parsedObject = xmlSerializer.Deserialize(reader);
				xmlStream.Position = 0;

				if (parsedObject is T)
				{
					var tmp = (T)parsedObject;
					return tmp.ConvertToType<T>();
				}
				else
				{
					throw new InvalidMessageTypeDeserializedException(messageNamespace, typeof(T), parsedObject.GetType());
				}
			}
			catch (Exception ex)
			{
				if (ex is FatalMessageHandlingException)
				{
					throw;
				}
				throw new SchemaValidationFailedException("Failed to deserialize message: " + ex);
			}
		}

		public static string GetMessageNamespace(Stream xmlStream)
		{
			XmlReader reader = GetMessageElement(xmlStream);
			try
			{
				return reader.NamespaceURI;
			}
			catch (Exception ex)
			{
				throw new FatalAndNegativeAppRecException(string.Format("Caught exception while trying to get the namespace from an xml: {0}", ex), "T01");
			}
			finally
			{
				xmlStream.Position = 0;
			}
		}

		public static XmlReader GetMessageElement(Stream xmlStream)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.None;
			settings.ProhibitDtd = false;
			settings.XmlResolver = null;
			settings.MaxCharactersFromEntities = 10000000;

			xmlStream.Position = 0;
			try
			{
				XmlReader reader = XmlReader.Create(xmlStream, settings);
				while (reader.NodeType != XmlNodeType.Element)
				{
					if (reader.EOF)
						break;// the while

					reader.MoveToContent();
				}

				if (reader.NodeType == XmlNodeType.Element)
					return reader;
			}
			catch (Exception ex)
			{
				throw new FatalAndNegativeAppRecException(string.Format("Caught exception while trying to get the first element from an xml: {0}", ex), "T01");
			}

			return null;
		}
		
		/// <summary>
		/// Serializes the message (without schema validition, which by design is in read-only mode
		/// </summary>
		/// <returns></returns>
		public MemoryStream SerializeMessage()
		{
			return SerializeMessage(true);
		}

        /// <summary>
        /// Serializes the message (without schema validition, which by design is in read-only mode
        /// </summary>
        /// <returns></returns>
		public virtual MemoryStream SerializeMessage(bool verifySchema)
		{
			var ret = SerializeMessage(this.RootNode, this.SerializeToNamespace, this.ExtraNamespaces(), this.XmlEncoding);
		    if (verifySchema)
		    {
                VerifySchema(ret);
		    }
		    ret.Position = 0;
			
			return ret;
		}

		/// <summary>
		/// Serializes the msgObj object which has a namespace
		/// defaultNamepace
		/// </summary>
		/// <param name="msgObj"></param>
		/// <param name="defaultNamepace"></param>
		/// <param name="extraNamespaces"></param>
		/// <param name="enc"></param>
		/// <returns></returns>
		public MemoryStream SerializeMessage(object msgObj, string defaultNamepace, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string,string>> extraNamespaces, Encoding enc)
		{
			XmlSerializer serializer;
			if (string.IsNullOrEmpty(defaultNamepace))
			{
				serializer = new XmlSerializer(msgObj.GetType());
			}
			else
			{
				serializer = new XmlSerializer(msgObj.GetType(), defaultNamepace);
			}

			var fs = new MemoryStream();
			var xmlWriter = new XmlWriterKith(fs, enc);

			XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();

			if (extraNamespaces != null)
			{
				foreach (System.Collections.Generic.KeyValuePair<string, string> nm in extraNamespaces)
				{
					xmlns.Add(nm.Key, nm.Value);
				}
			}

			xmlns.Add("xsd", "http://www.w3.org/2001/XMLSchema.xsd");
			xmlns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

			serializer.Serialize(xmlWriter, msgObj, xmlns);
			
			xmlWriter.Flush();
			fs.Seek(0, SeekOrigin.Begin);

			XmlDocument doc = new XmlDocument();
			doc.Load(fs);
			XmlAttribute attr = doc.CreateAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
			attr.Value = SerializeToNamespace + " " + SchemaLocation;
			doc.DocumentElement.SetAttributeNode(attr);
			
			//Hack to fix problem with caret return in the "innerText"
			fs = new MemoryStream();
			xmlWriter = new XmlWriterKith(fs, enc);
			
			doc.Save(xmlWriter);

			fs.Seek(0, SeekOrigin.Begin);
			return fs;
		}

		/// <summary>
		/// Overload me to get control over file validation... you make sure you do.
		/// 
		/// </summary>
		/// <param name="xmlStream"></param>
		protected virtual void VerifySchema(Stream xmlStream)
		{
			VerifySchemaBase(xmlStream);
		}

		/// <summary>
		/// Validate the stream against the internal schemaset.
		/// Create with xlmstream
		/// Validate XML
		/// </summary>
		/// <param name="xmlStream"></param>
		protected void VerifySchemaBase(Stream xmlStream)
		{
			// The message schemas are static and shared by every SchemaSet, and compiling one in
			// two sets at once corrupts it, so one validation runs at a time.
			lock (_verifyLock)
				VerifySchemaOneAtATime(xmlStream);
		}

		private static readonly object _verifyLock = new object();

		private void VerifySchemaOneAtATime(Stream xmlStream)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.ValidationType = ValidationType.Schema;
			settings.ValidationFlags = XmlSchemaValidationFlags.ProcessInlineSchema;
			settings.ProhibitDtd = false;
			settings.XmlResolver = null;
			settings.MaxCharactersFromEntities = 10000000;
			settings.Schemas = SchemaSet;
			settings.IgnoreWhitespace = true;
			settings.Schemas.XmlResolver = new XmlResourceResolver();

			xmlStream.Seek(0, SeekOrigin.Begin);

			bool nsFound = false;
			bool maMessageFound = false;

			XmlReader reader = XmlReader.Create(xmlStream, settings);                
            try
            {
                while (reader.Read())
                {
                    if(!nsFound && !string.IsNullOrEmpty(reader.NamespaceURI))
                    {
                        if (SchemaSet.Contains(reader.NamespaceURI))
                        {
                            nsFound = true;
                        }
                        else
                        {
                            // Ukjent elementnavn
                            throw new SchemaValidationFailedException("Unknown schema uri: " + reader.NamespaceURI + ", unable to deserialize.");
                        }
                    }
                    if(reader.Name.ToUpper() == "MAMESSAGE")
                    {
                        maMessageFound = true;
                    }
                }

                if(!nsFound && !maMessageFound)
                {
                    // Finner ikke MAMessage elementet!
                    throw new SchemaValidationFailedException("Message had no namespace uri");
                }
            }

            catch (XmlSchemaValidationException schemaEx)
            {
                throw new SchemaValidationFailedException(schemaEx.Message + ", Line number: " + schemaEx.LineNumber + ", Line position: " + schemaEx.LinePosition);
            }
            catch (XmlException xmlEx)
            {
                throw new SchemaValidationFailedException(xmlEx.ToString());
            }
            xmlStream.Seek(0, SeekOrigin.Begin);
		}

		public virtual Stream GetOriginalMessageStream()
		{
			return null;
		}

		public virtual string Preview()
		{
			var xsltResourceName = XsltResourceName();
			if (string.IsNullOrEmpty(xsltResourceName))
				return "";

			var xslTransform = new XslCompiledTransform();
			XmlReaderSettings settingsXslt = new XmlReaderSettings();
			settingsXslt.ProhibitDtd = false;

			XsltSettings settingsToUse = new XsltSettings(true, true);
			xslTransform.Load(XmlReader.Create(GetXsltResource(xsltResourceName), settingsXslt), settingsToUse, new XmlResourceResolver());
			
			Stream sourceStream = GetOriginalMessageStream();
			if (sourceStream == null)
			{
				sourceStream = this.SerializeMessage(RootNode, SerializeToNamespace, ExtraNamespaces(), this.XmlEncoding);
			}

			StringBuilder outputString = new StringBuilder();
			var xmlWriter = XmlWriter.Create(new StringWriter(outputString), xslTransform.OutputSettings);
			if (xmlWriter == null)
				throw new Exception("XmlWriter.Create returned null...");
			
			xslTransform.Transform(XmlReader.Create(sourceStream), null, xmlWriter, new XmlResourceResolver());
			return outputString.ToString();
		}

		public virtual MemoryStream PreviewStream()
		{
			var xsltResourceName = XsltResourceName();
			if (string.IsNullOrEmpty(xsltResourceName))
				return new MemoryStream();


			Stream xsltStream = this.GetXsltResource(xsltResourceName);
			Stream msgStream = GetOriginalMessageStream() ?? SerializeMessage(RootNode, SerializeToNamespace, ExtraNamespaces(), XmlEncoding);

			return XsltTransform(xsltStream, msgStream);
		}

		public static MemoryStream XsltTransform(Stream xsltStream, Stream msgStream)
		{
			var xslTransform = new XslCompiledTransform();
			XmlReaderSettings settingsXslt = new XmlReaderSettings();
			settingsXslt.ProhibitDtd = false;

			XsltSettings settingsToUse = new XsltSettings(true, true);
			xslTransform.Load(XmlReader.Create(xsltStream, settingsXslt), settingsToUse, new XmlResourceResolver());
			var ret = new MemoryStream();
			var xmlWriter = XmlWriter.Create(ret, xslTransform.OutputSettings);
			if (xmlWriter == null)
				throw new Exception("XmlWriter.Create returned null...");

			xslTransform.Transform(XmlReader.Create(msgStream), null, xmlWriter, new XmlResourceResolver());
			ret.Seek(0, SeekOrigin.Begin);
			return ret;
		}

		/// <summary>
		/// This method goes through the mainfest resource-stream to find the xsltResourceName
		/// </summary>
		/// <param name="fromAssembly"></param>
		/// <param name="xsltResourceName"></param>
		/// <returns></returns>
		public static Stream GetXsltResource(Assembly fromAssembly, string xsltResourceName)
		{
			string[] names = fromAssembly.GetManifestResourceNames();
			string retName = null;

			foreach (string name in names)
			{
				if (name.EndsWith(xsltResourceName) && retName == null)
				{
					retName = name;
				}
			}
			if (retName != null)
			{
				return fromAssembly.GetManifestResourceStream(retName);
			}
			else
			{
				throw new Exception(
					string.Format("Could not find xslt resource with name: {0}", xsltResourceName));

			}
		}

		/// <summary>
		/// Overload GetAssembly to get text from another asembly
		/// </summary>
		/// <param name="xsltResourceName"></param>
		/// <returns></returns>
		public Stream GetXsltResource(string xsltResourceName)
		{
			return GetXsltResource(this.GetType().Assembly, xsltResourceName);
		}

		public void SetMyOrganizationIdents(System.Collections.Generic.List<OrganizationIdent> idents)
		{
			this.MyOrganizationIdents = idents;
		}
	}
}
