using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse.XmlClasses;
using System.Xml.Serialization;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using System.Xml.Xsl;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseResponse
{
	/// <summary>
	/// Handler for the HendelseResponse message: the reading constructor fills the root from a
	/// stream, the default constructor starts an empty root for building, and accessors work from
	/// the root pushed onto TargetStack.
	/// </summary>
	public class SysvakHendelseResponseHandler : SysvakHandlerBase, ISysvakHendelseResponse
	{
		private readonly XmlClasses.HendelseResponse _hendelseResponse;

		/// <summary>
		/// Initializes a HendelseResponse message for sending.
		/// </summary>
		public SysvakHendelseResponseHandler() : base()
		{
			_hendelseResponse = new XmlClasses.HendelseResponse();
		}

		/// <summary>
		/// Initializes a HendelseResponse message for reading.
		/// </summary>
		/// <param name="xmlStream">XML stream</param>
		public SysvakHendelseResponseHandler(Stream xmlStream, bool verifySchema)
		{
			// DeserializeMessage may check the stream against SchemaSet when verifySchema is true;
			// the root is then pushed so getters can run at once.
			_hendelseResponse = DeserializeMessage<XmlClasses.HendelseResponse>(xmlStream, verifySchema);

			PushHendelseResponse();
		}

		/// <summary>
		/// Save stream to specified file
		/// </summary>
		/// <param name="stream">MemoryStream to write</param>
		/// <param name="filename">Filename to write to</param>
		public void WriteToFile(System.IO.MemoryStream stream, string filename)
		{
			// Write to file for backwards compatibility
			using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
			{
				stream.WriteTo(fs);
				fs.Flush();
			}

		}

		/// <summary>
		/// Pushes the root again on every call without clearing, so repeated calls grow
		/// TargetStack; use TargetHendelseResponse to reset it to the root alone.
		/// </summary>
		protected XmlClasses.HendelseResponse PushHendelseResponse()
		{
			// A null root means the stream held no HendelseResponse element, which is reported as
			// a missing mandatory tag.
			if (_hendelseResponse == null)
				throw new MandatoryTagMissingException("HendelseResponse");

			TargetStack.Push(_hendelseResponse);
			return _hendelseResponse;
		}

		/// <summary>
		/// Root node
		/// </summary>
		protected override object RootNode
		{
			get { return _hendelseResponse; }
		}

		/// <summary>
		/// Schema set
		/// </summary>
		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				// A new schema set is built on each read, and the resolver loads includes from
				// embedded resources rather than from disk or network.
				XmlSchemaSet schemaSet = new XmlSchemaSet();
				schemaSet.XmlResolver = new XmlResourceResolver();
				schemaSet.Add(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces.SysvakHendelseResponse_v10_2008_01_01.schema);
				return schemaSet;
			}
		}

		/// <summary>
		/// Namespace that should be used when serializing
		/// </summary>
		protected override string SerializeToNamespace
		{
			get
			{
				// Must match the target namespace of the schema added in SchemaSet, or serialized
				// messages will fail validation.
				return "http://www.kith.no/xmlstds/sysvak/hendelseresponse/2008-01-01";
			}
		}

		/// <summary>
		/// Defines the XSLT for converting this message
		/// </summary>
		/// <returns>null</returns>
		/// <remarks>Message support version 1.0 only</remarks>
		protected override string XsltResourceName()
		{
			// Null means no XSLT conversion is applied; only version 1.0 of this message is
			// handled.
			return null;
		}

		/// <summary>
		/// Current schema location
		/// </summary>
		protected override string SchemaLocation
		{
			get { return "HendelseResponse.xsd"; }
		}

		/// <summary>
		/// Type of message
		/// </summary>
		public override MessageType MessageType
		{
			get { return MessageType.SYSVAKHENDELSERESPONSE; }
		}

		/// <summary>
		/// Version of message
		/// </summary>
		public override MessageVersion MessageVersion
		{
			get { return MessageVersion.v10; }
		}


		public void TargetHendelseResponse()
		{
			// Clears first so the root is the only entry, unlike PushHendelseResponse, which
			// stacks on top of what is there.
			TargetStack.Clear();

			if (_hendelseResponse == null)
				throw new MandatoryTagMissingException(@"HendelseResponse");

			TargetStack.Push(_hendelseResponse);
		}

		/// <summary>
		/// Add VaksinandIdent
		/// </summary>
		public void AddVaksinandIdent(string id, string idType, string idKodeverk)
		{
			// The ident hangs directly on the response root, so no target has to be set first.
			XmlClasses.HendelseResponse target = PushHendelseResponse();
			Ident node = new Ident();
			node.Id = id;
		    // GetCV takes the code system first and the code second, the reverse of this method's
		    // parameter order.
		    node.TypeId = GetCV(idKodeverk, idType);
			target.__VaksinandIdent = node;
			
		}

		///<summary>
		/// Gets VaksinandIdent
		///</summary>
		public void GetVaksinandIdent(out string id, out string idType, out string idKodeverk)
		{
			XmlClasses.HendelseResponse target = PushHendelseResponse();
			Ident test = target.__VaksinandIdent;
			// A response without VaksinandIdent yields three nulls instead of throwing.
			if (test != null)
			{
				id = test.Id;
                idType = MessageHandlerTargetingBase.GetCVValue(test.TypeId);
				idKodeverk = MessageHandlerTargetingBase.GetCVKodeverk(test.TypeId);
			}
			else
			{
				id = null;
				idType = null;
				idKodeverk = null;
			}
		}
		
	}
}
