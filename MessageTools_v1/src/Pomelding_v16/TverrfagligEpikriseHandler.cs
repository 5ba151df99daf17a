using System.IO;
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using System.Security.Cryptography.Pkcs;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Xml.Xsl;

using XmlWriter=System.Xml.XmlWriter;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16
{
	/// <summary>
	/// Class handling official kith messages (v1.6). 
	/// </summary>
	public class TverrfagligEpikriseHandler: poKomponentHandlerBase, ITverrfagligEpikriseHandler
	{

		#region Internal fields
		private readonly TverrfagligEpikrise _tverrfagligEpikrise;
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a TverrfagligEpikrise kith message.
		/// </summary>
		/// <exception cref="MandatoryTagMissingException">Thrown if one of the required child constructions are
		/// missing in the kith message.</exception>    	
		public TverrfagligEpikriseHandler()
		{
			_tverrfagligEpikrise = new TverrfagligEpikrise();
			PushTverrfagligEpikrise();
		}

		/// <summary>
		/// Instantiates a TverrfagligEpikrise kith message given a base stream holding a serialized kith xml message. 
		/// </summary>
		/// <exception cref="MandatoryTagMissingException">Thrown if one of the required child constructions are
		/// missing in the kith message.</exception>    	
		public TverrfagligEpikriseHandler(Stream xmlStream, bool verifySchema)
		{
			// The namespace is inspected first so that 2009-06-30 and 2008-02-20 messages go to
			// the v1.5 handler instead of the v1.6 classes.
			string kithNamespace = GetMessageNamespace(xmlStream);
			if (kithNamespace == "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2009-06-30" || kithNamespace == "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2008-02-20")
			{
				// On this path _tverrfagligEpikrise stays null and no target is pushed. The
				// message is held by _compability_v15.
				_compability_v15 = new TverrfagligEpikriseHandlerV15(xmlStream, verifySchema);
				return;
			}

			// With verifySchema set, the stream is checked against SchemaSet during
			// deserialization.
			_tverrfagligEpikrise = DeserializeMessage<TverrfagligEpikrise>(xmlStream, verifySchema);
			// The root must be on the target stack before TargetTverrfagligEpikrise or any child
			// navigation is used.
			PushTverrfagligEpikrise();
		}
		#endregion

		#region Protected Push methods and RootNode
        /// <summary>
		/// Returns TverrfagligEpikrise and pushes it on the target stack.
		/// </summary>
		protected TverrfagligEpikrise PushTverrfagligEpikrise()
		{
			// A null root is reported as a missing mandatory tag instead of putting null on the
			// stack.
			if (_tverrfagligEpikrise == null)
				throw new MandatoryTagMissingException("TverrfagligEpikrise");			
			// Each call pushes the same root again, so repeated calls leave duplicate entries on
			// the stack.
			TargetStack.Push(_tverrfagligEpikrise);
			return _tverrfagligEpikrise;
		}
		/// <summary>
		/// Gets the root node of the tree that consists of objects of the xmlclasses.
		/// </summary>
		protected override object RootNode
		{
			get
			{
				return _tverrfagligEpikrise;
			}
		}


		protected override string SerializeToNamespace
		{
			// Output is always written in the 2012-04-01 namespace, even when a v1.6 input used a
			// different one.
			get { return "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2012-04-01"; }
		}
		protected override string SchemaLocation
		{
			get { return "TverrfagligEpikrise-v1.6.xsd"; }
		}

		protected override XmlSchemaSet SchemaSet
		{
			get { 
                // A fresh schema set is created on each access. Nothing added to it is kept
                // between calls.
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                // The resolver is assigned before Add so that includes referenced by the schema
                // resolve through XmlResourceResolver.
                schemaSet.XmlResolver = new XmlResourceResolver(); schemaSet.Add(Namespaces.PoTverrfagligEpikrise_v16_2012_04_01.schema);
                return schemaSet; 
            }
		}
		public override MessageType MessageType
		{
			get { return MessageType.TVERRFAGLIG_EPIKRISE; }
		}                 
		public override MessageVersion MessageVersion
		{
			get { return _compability_v15 != null ? MessageVersion.v15 : MessageVersion.v16; }
		}
		#endregion

		#region Implementation of ITverrfagligEpikriseHandler
		public void TargetTverrfagligEpikrise()
		{
			PushTverrfagligEpikrise();
		}
		#endregion		
	}
}
