/*
 * Wraps a KodeverkRequest object that callers either build from scratch or read from an XML
 * stream, then add to or read its requested code-list types as strings. Schema, namespace, schema
 * location, message type and version reach the SysvakHandlerBase base class through overrides.
 * Every access to the request goes through PushKodeverkRequest, which pushes it onto the inherited
 * TargetStack. TargetKodeverkRequest clears that stack first and then pushes the request once.
 */
#region using

using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses;

#endregion

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest
{
	public class SysvakKodeverkRequestHandler: SysvakHandlerBase, ISysvakKodeverkRequest
	{
		/// <summary>
		/// The single request object this handler edits; it is readonly, so it is fixed by a
		/// constructor and only its contents change afterwards.
		/// </summary>
		private readonly Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest _KodeverkRequest = null;

		////
		//// public constructors
		////

		#region public constructors

		#region public SysvakKodeverkRequestHandler()

		public SysvakKodeverkRequestHandler()
		{
			// Starts with an empty request whose KodeverkTypeCollection stays null until the first
			// AddKodeverkType call.
			_KodeverkRequest = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest();
		}

		#endregion

		#region public SysvakKodeverkRequestHandler(Stream xmlStream, bool verifySchema)

		/// <summary>
		/// Deserializes through the base class, checking against SchemaSet when verifySchema is
		/// true, then pushes the result so the stack already targets the request.
		/// </summary>
		public SysvakKodeverkRequestHandler(Stream xmlStream, bool verifySchema)
		{
			// Deserialize
			_KodeverkRequest = DeserializeMessage<Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest>(xmlStream, verifySchema);

			// Initialize
			PushKodeverkRequest();
		}

		#endregion

		#endregion

		#region public void WriteToFile(MemoryStream stream, string filename)

		public void WriteToFile(MemoryStream stream, string filename)
		{
			// FileMode.Create overwrites any existing file with this name.
			using (FileStream fileStream = new FileStream(filename, FileMode.Create,FileAccess.Write))
			{
				// MemoryStream.WriteTo copies the whole buffer regardless of the stream's
				// Position, so a stream left at its end after writing still produces the full
				// file.
				stream.WriteTo(fileStream);
				fileStream.Flush();
			}
		}

		#endregion

		#region protected Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest PushKodeverkRequest()

		protected Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest PushKodeverkRequest()
		{
			// Throws MandatoryTagMissingException when there is no root object; after the default
			// constructor this cannot happen.
			if (_KodeverkRequest == null)
				throw new MandatoryTagMissingException("KodeverkRequest");
			// Pushes on every call and never pops, so each AddKodeverkType or GetNextKodeverkType
			// call adds one more entry to TargetStack.
			TargetStack.Push(_KodeverkRequest);
			return _KodeverkRequest;
		}

		#endregion
		#region protected override object RootNode

		protected override object RootNode
		{
			get
			{
				return _KodeverkRequest;
			}
		}

		#endregion

		#region protected override XmlSchemaSet SchemaSet

		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				XmlSchemaSet schemaSet;
				
				schemaSet = new XmlSchemaSet();
				// A new schema set is built on every read of this property, and
				// XmlResourceResolver is attached before the schema is added.
				schemaSet.XmlResolver = new XmlResourceResolver();


				schemaSet.Add(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces.SysvakKodeverkRequest_v10_2008_01_01.schema);
				
				return schemaSet;
			}
		}

		#endregion
		
		#region protected override string SerializeToNamespace

		protected override string SerializeToNamespace
		{
			get
			{
				return @"http://www.kith.no/xmlstds/sysvak/kodeverkrequest/2008-01-01" ;
			}
		}

		#endregion

				#region protected override string XsltResourceName()

		protected override string XsltResourceName()
		{
						// Null here means no XSLT resource is named for this message.
						return null;
			
		}

		#endregion

		#region protected override string SchemaLocation

		protected override string SchemaLocation
		{
			get
			{
				return "KodeverkRequest.xsd";
			}
		}

		#endregion

		#region public override MessageType MessageType

		public override MessageType MessageType
		{
			get
			{
				return MessageType.SYSVAKKODEVERKREQUEST; 
			}
		}

		#endregion

		#region public override MessageVersion MessageVersion

		public override MessageVersion MessageVersion
		{
			get
			{
				return MessageVersion.v10;
			}
		}

		#endregion

		#region public void TargetKodeverkRequest()

		public void TargetKodeverkRequest()
		{
			// Clearing first leaves the stack with a single entry, the request itself, discarding
			// the extra pushes left by the other methods.
			TargetStack.Clear();

			if (_KodeverkRequest == null)
				throw new MandatoryTagMissingException("KodeverkRequest");
			TargetStack.Push(_KodeverkRequest);
		}

		#endregion

				#region public void AddKodeverkType

		public void AddKodeverkType(string kodetype)
		{
			Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest PushKodeverkRequest = this.PushKodeverkRequest();
			// The collection is created lazily on the first add, which is why GetNextKodeverkType
			// must treat a null collection as having no types.
			if (PushKodeverkRequest.__KodeverkTypeCollection == null)
				PushKodeverkRequest.__KodeverkTypeCollection = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkTypeCollection();
			// Enum.Parse is case-sensitive and throws for null or for a name that is not a
			// KodeverkType member. In that case the collection created above remains, but empty.
			// It also accepts a numeric string such as "0", which maps to the enum value 0.
			Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkType type = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkType) Enum.Parse(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkType),kodetype);
			// There is no duplicate check, so adding the same name twice stores it twice.
			PushKodeverkRequest.__KodeverkTypeCollection.Add(type);
			return;
		}

		#endregion

		#region public bool GetNextKodeverkType

		public bool GetNextKodeverkType(out string kodetype)
		{
			// Set first so that kodetype is null on every false return.
			kodetype = null;
			Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses.KodeverkRequest PushKodeverkRequest = this.PushKodeverkRequest();
			if(PushKodeverkRequest.__KodeverkTypeCollection == null)
				return false;
			// The enumerator from KodeverkTypeCollectionEnum is passed by ref to GetNext, and a
			// null result from GetNext is treated as the end of the list.
			IEnumerator enumerator = (PushKodeverkRequest.KodeverkTypeCollectionEnum);
			Object next = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.MessageHandlerTargetingBase.GetNext<object>(PushKodeverkRequest.__KodeverkTypeCollection, ref enumerator);
			if(next == null)
				return false;
			// ToString on the enum value gives its member name, the same form AddKodeverkType
			// parses, so named types round-trip between the two methods.
			kodetype = next.ToString();
			return true;
		}

		#endregion

	}
}
