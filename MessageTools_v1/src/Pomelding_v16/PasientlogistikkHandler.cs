/*
 * Maps the Pasientlogistikk message (v1.6) between XML and its object tree, and switches to a v1.5
 * handler for older message namespaces. A constructor either creates an empty root or deserializes
 * one from a stream, then pushes it on TargetStack. The Target* methods push an existing child of
 * the root. The Add*Target methods create a child, attach it to the root and push it.
 * GetPasientlogistikk reports which children are present. All of these methods read the root
 * through GetTarget<Pasientlogistikk>, so the root must be the current target when they are
 * called.
 */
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
	public class PasientlogistikkHandler: poKomponentHandlerBase, IPasientlogistikkHandler
	{

		#region Internal fields
		/// <summary>
		/// Root of the deserialized or newly built object tree. It is readonly and set only in a
		/// constructor, and it stays null when the constructor hands the stream to the v1.5
		/// handler.
		/// </summary>
		private readonly Pasientlogistikk _pasientlogistikk;
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a Pasientlogistikk kith message.
		/// </summary>
		/// <exception cref="MandatoryTagMissingException">Thrown if one of the required child constructions are
		/// missing in the kith message.</exception>    	
		public PasientlogistikkHandler()
		{
			// Starts an outgoing message from an empty root, which is pushed at once so the root
			// is the first target.
			_pasientlogistikk = new Pasientlogistikk();
			PushPasientlogistikk();
		}

		/// <summary>
		/// Instantiates a Pasientlogistikk kith message given a base stream holding a serialized kith xml message. 
		/// </summary>
		/// <exception cref="MandatoryTagMissingException">Thrown if one of the required child constructions are
		/// missing in the kith message.</exception>    	
		public PasientlogistikkHandler(Stream xmlStream, bool verifySchema)
		{
			string kithNamespace = GetMessageNamespace(xmlStream);
			// Messages in either older namespace (2009-06-30 or 2008-02-20) go to
			// PasientlogistikkHandlerV15, and the early return skips the v1.6 root entirely.
			// MessageVersion then reports v15, and RootNode returns null.
			if (kithNamespace == "http://www.kith.no/xmlstds/po/Pasientlogistikk/2009-06-30" || kithNamespace == "http://www.kith.no/xmlstds/po/Pasientlogistikk/2008-02-20")
			{
				_compability_v15 = new PasientlogistikkHandlerV15(xmlStream, verifySchema);
				return;
			}

			// Any other namespace is read as v1.6, with verifySchema passed through unchanged to
			// DeserializeMessage.
			_pasientlogistikk = DeserializeMessage<Pasientlogistikk>(xmlStream, verifySchema);
			PushPasientlogistikk();
		}
		#endregion

		#region Protected Push methods and RootNode
        /// <summary>
		/// Returns Pasientlogistikk and pushes it on the target stack.
		/// </summary>
		protected Pasientlogistikk PushPasientlogistikk()
		{
			// A null root, such as in a handler built for a v1.5 message, makes this throw
			// MandatoryTagMissingException instead of pushing null.
			if (_pasientlogistikk == null)
				throw new MandatoryTagMissingException("Pasientlogistikk");			
			// Each call pushes the same root instance again, making it the most recent entry on
			// TargetStack.
			TargetStack.Push(_pasientlogistikk);
			return _pasientlogistikk;
		}
		/// <summary>
		/// Gets the root node of the tree that consists of objects of the xmlclasses.
		/// </summary>
		protected override object RootNode
		{
			get
			{
				return _pasientlogistikk;
			}
		}


		/// <summary>
		/// Outgoing XML always uses the 2012-04-01 namespace, which is neither of the two
		/// namespaces that the stream constructor routes to v1.5.
		/// </summary>
		protected override string SerializeToNamespace
		{
			get { return "http://www.kith.no/xmlstds/po/Pasientlogistikk/2012-04-01"; }
		}
		protected override string SchemaLocation
		{
			get { return "Pasientlogistikk-v1.6.xsd"; }
		}

		/// <summary>
		/// A new XmlSchemaSet is built on every read. Its resolver is assigned before the v1.6
		/// schema is added, so any external schema references are resolved through
		/// XmlResourceResolver.
		/// </summary>
		protected override XmlSchemaSet SchemaSet
		{
			get { 
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                schemaSet.XmlResolver = new XmlResourceResolver(); schemaSet.Add(Namespaces.PoPasientlogistikk_v16_2012_04_01.schema);
                return schemaSet; 
            }
		}
		public override MessageType MessageType
		{
			get { return MessageType.PASIENTLOGISTIKK; }
		}                 
		public override MessageVersion MessageVersion
		{
			get { return _compability_v15 != null ? MessageVersion.v15 : MessageVersion.v16; }
		}
		#endregion

		#region Implementation of IPasientlogistikkHandler
		public void TargetPasientlogistikk()
		{
			PushPasientlogistikk();
		}
		/// <summary>
		/// Each flag is true only when the matching child object is non-null. For example, a root
		/// holding only MeldingInnlagtPasient gives hasMeldingInnlagtPasient true and the other
		/// four false. hasMeldingOmUtskrivngsklarPasient reflects __MeldingUtskrivningsklarPasient.
		/// </summary>
		public void GetPasientlogistikk( out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient, out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient, out bool hasMeldingInnlagtPasient)
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			hasMeldingInnlagtPasient = target.__MeldingInnlagtPasient != null;
			hasAvmeldingUtskrivningsklarPasient = target.__AvmeldingUtskrivningsklarPasient != null;
			hasMeldingOmUtskrivngsklarPasient = target.__MeldingUtskrivningsklarPasient != null;
			hasMeldingOmUtskrevetPasient = target.__MeldingOmUtskrevetPasient != null;
			hasOrienteringOmDod = target.__OrienteringOmDod != null;
		}
		/// <summary>
		/// The child is pushed as it stands, and it is null when the message lacks it.
		/// TargetMeldingOmUtskrevetPasient is the only Target method here that returns PushTarget's
		/// result.
		/// </summary>
		public void TargetOrienteringOmDod()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			OrienteringOmDod child = target.__OrienteringOmDod;
			
			PushTarget(child);
		}

		/// <summary>
		/// Any OrienteringOmDod already on the root is replaced by the new empty one before it is
		/// pushed. The other Add*Target methods follow the same pattern.
		/// </summary>
		public void AddOrienteringOmDodTarget()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			OrienteringOmDod child = new OrienteringOmDod();
			
			target.__OrienteringOmDod = child;
			PushTarget(child);
		}

		/// <summary>
		/// Returns whatever PushTarget reports for the existing child, which may be null.
		/// </summary>
		public bool TargetMeldingOmUtskrevetPasient()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingOmUtskrevetPasient child = target.__MeldingOmUtskrevetPasient;
			
			return PushTarget(child);
		}

		public void AddMeldingOmUtskrevetPasientTarget()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingOmUtskrevetPasient child = new MeldingOmUtskrevetPasient();
			
			target.__MeldingOmUtskrevetPasient = child;
			PushTarget(child);
		}

		public void TargetMeldingUtskrivningsklarPasient()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingUtskrivningsklarPasient child = target.__MeldingUtskrivningsklarPasient;
			
			PushTarget(child);
		}

		public void AddMeldingUtskrivningsklarPasientTarget()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingUtskrivningsklarPasient child = new MeldingUtskrivningsklarPasient();
			
			target.__MeldingUtskrivningsklarPasient = child;
			PushTarget(child);
		}

		public void TargetAvmeldingUtskrivningsklarPasient()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			AvmeldingUtskrivningsklarPasient child = target.__AvmeldingUtskrivningsklarPasient;
			
			PushTarget(child);
		}

		public void AddAvmeldingUtskrivningsklarPasientTarget()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			AvmeldingUtskrivningsklarPasient child = new AvmeldingUtskrivningsklarPasient();
			
			target.__AvmeldingUtskrivningsklarPasient = child;
			PushTarget(child);
		}

		public void TargetMeldingInnlagtPasient()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingInnlagtPasient child = target.__MeldingInnlagtPasient;
			
			PushTarget(child);
		}

		/// <summary>
		/// Replaces any existing MeldingInnlagtPasient with a new empty instance and pushes it.
		/// </summary>
		public void AddMeldingInnlagtPasientTarget()
		{
			Pasientlogistikk target = GetTarget<Pasientlogistikk>();
			MeldingInnlagtPasient child = new MeldingInnlagtPasient();
			
			target.__MeldingInnlagtPasient = child;
			PushTarget(child);
		}
		#endregion		
	}
}
