using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest.XmlClasses;
using System.IO;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using System.Xml.Xsl;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.HendelseRequest
{
	/// <summary>
	/// Handler for the HendelseRequest message. Callers navigate with Target and Add methods that
	/// push nodes onto TargetStack, and the accessors read or write the node on top of the stack
	/// via GetTarget, so call order matters.
	/// </summary>
	public class SysvakHendelseRequestHandler : SysvakHandlerBase, ISysvakHendelseRequest
	{
		private readonly XmlClasses.HendelseRequest _hendelserequest;

		/// <summary>
		/// Initializes a HendelseRequest message for sending.
		/// </summary>
		public SysvakHendelseRequestHandler() : base()
		{
			_hendelserequest = new XmlClasses.HendelseRequest();
		}

		/// <summary>
		/// Initializes a HendelseRequest message for reading.
		/// </summary>
		/// <param name="xmlStream">XML stream</param>
		public SysvakHendelseRequestHandler(System.IO.Stream xmlStream, bool verifySchema)
		{
			// With verifySchema true the stream is validated against SchemaSet as it is read; the
			// root is then pushed for the getters.
			_hendelserequest = DeserializeMessage<XmlClasses.HendelseRequest>(xmlStream, verifySchema);

			PushHendelseRequest();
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
		/// Pushes the root without clearing, so each Target or Add call that starts here places the
		/// root above whatever was already on the stack.
		/// </summary>
		protected XmlClasses.HendelseRequest PushHendelseRequest()
		{
			if (_hendelserequest == null)
				throw new MandatoryTagMissingException("HendelseRequest");

			TargetStack.Push(_hendelserequest);
			return _hendelserequest;
		}

		/// <summary>
		/// Root node
		/// </summary>
		protected override object RootNode
		{
			get { return _hendelserequest; }
		}

		/// <summary>
		/// Namespace that should be used when serializing
		/// </summary>
		protected override string SerializeToNamespace
		{
			get
			{
				return "http://www.kith.no/xmlstds/sysvak/hendelserequest/2008-01-01";
			}
		}

		/// <summary>
		/// Schema set
		/// </summary>
		protected override XmlSchemaSet SchemaSet
		{
			get
			{
				XmlSchemaSet schemaSet = new XmlSchemaSet();
				schemaSet.XmlResolver = new XmlResourceResolver();
				schemaSet.Add(global::Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Namespaces.SysvakHendelseRequest_v10_2008_01_01.schema);
				return schemaSet;
			}
		}

		/// <summary>
		/// Defines the XSLT for converting this message
		/// </summary>
		/// <returns>null</returns>
		/// <remarks>Message support version 1.0 only</remarks>
		protected override string XsltResourceName()
		{
			return null;
		}

		/// <summary>
		/// Current schema location
		/// </summary>
		protected override string SchemaLocation
		{
			get { return "HendelseRequest.xsd"; }
		}

		/// <summary>
		/// Type of message
		/// </summary>
		public override MessageType MessageType
		{
			get { return MessageType.SYSVAKHENDELSEREQUEST; }
		}

		/// <summary>
		/// Version of message
		/// </summary>
		public override MessageVersion MessageVersion
		{
			get { return MessageVersion.v10; }
		}

        /// <summary>
        ///  Target HendelseRequest
        /// </summary>
        public void TargetHendelseRequest()
        {
            // Resets navigation so the root is the only entry on TargetStack.
            TargetStack.Clear();

            // check required fields
            if (_hendelserequest == null)
                throw new MandatoryTagMissingException(@"HendelseRequest");
           
            TargetStack.Push(_hendelserequest);
        }

        /// <summary>
        ///  Targets the HendelseRequest.Vaksinand , sets the TargetStack 
        /// </summary>
        /// <param name="vaksinandIdent"></param>        
        /// <param name="vaksinandUtenIdent"></param>
        public void TargetVaksinand(out bool vaksinandIdent, out bool vaksinandUtenIdent)
        {
            // The child is pushed before the null check, so a missing Vaksinand throws after the
            // stack has already changed.
            XmlClasses.HendelseRequest target = PushHendelseRequest();

            // gå til sub
            PushTarget(target.__Vaksinand);

            if (target.__Vaksinand == null)
                throw new Exception("target.Vaksinand is null");

            // check states
            vaksinandIdent = target.__Vaksinand.__VaksinandIdent != null;
            // At most one of the two flags should be true; they tell the caller whether to go on
            // with the ident getters or with TargetVaksinandUtenIdent.
            vaksinandUtenIdent = target.__Vaksinand.__VaksinandUtenIdent != null;

        }

        /// <summary>
        /// Adds the HendelseRequest.Vaksinand , sets the TargetStack 
        /// </summary>
        public void AddVaksinandTarget()
        {
            // Replaces any existing Vaksinand, discarding its contents, and leaves the new node on
            // top of the stack for the following Add calls.
            XmlClasses.HendelseRequest target = PushHendelseRequest();

            // gå til sub
            target.__Vaksinand = new Vaksinand();
            PushTarget(target.__Vaksinand);
        }

        /// <summary>
		/// Add VaksinandIdent
		/// </summary>
		public void AddVaksinandIdent(string id, string idType, string idKodeverk)
		{
		    // Needs a Vaksinand on top of TargetStack, put there by AddVaksinandTarget or
		    // TargetVaksinand.
		    Vaksinand vaksinand = GetTarget<Vaksinand>();
			Ident node = new Ident();
			node.Id = id;
		    node.TypeId = GetCV(idKodeverk, idType);
			vaksinand.__VaksinandIdent = node;
			
		}

		///<summary>
		/// Gets VaksinandIdent
		///</summary>
		public void GetVaksinandIdent(out string id, out string idType, out string idKodeverk)
		{
		    Vaksinand target = GetTarget<Vaksinand>();
			Ident test = target.__VaksinandIdent;
			// A missing ident gives three nulls rather than an exception.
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
        
		/// <summary>
        /// Target VaksinandUtenIdent
        /// </summary>
        public void TargetVaksinandUtenIdent()
        {
            // When VaksinandUtenIdent is absent nothing is pushed, so later
            // GetTarget<VaksinandUtenIdent> calls will not find it on top.
            Vaksinand target = GetTarget<Vaksinand>();

            // gå til sub
            if (target.__VaksinandUtenIdent != null)
            {
                VaksinandUtenIdent barn = target.__VaksinandUtenIdent;

                PushTarget(barn);
            }
        }


        /// <summary>
		/// Add VaksinandUtenIdent
		/// </summary>
        public void AddVaksinandUtenIdentTarget(DateTime fodselsdato, string kjonn, string fornavn, string mellomnavn, string etternavn)
		{
		    // Creates the no-ident person under the current Vaksinand and pushes it, so the
		    // address, carer and documentation calls that follow apply to this node.
		    Vaksinand target = GetTarget<Vaksinand>();

			VaksinandUtenIdent node = new VaksinandUtenIdent();
            node.Fodselsdato = fodselsdato;
            // Sex is stored as a code from the KITH code system 3101, so kjonn must be a valid
            // code value from that system.
            node.__Kjonn = GetCS(MessageCode.KithCode.code_3101_Kjonn, kjonn);
			node.__Fornavn = fornavn;
			node.__Mellomnavn = mellomnavn;
			node.__Etternavn = etternavn;
			target.__VaksinandUtenIdent = node;

            PushTarget(node);
		}

		///<summary>
		/// Get VaksinandUtenIdent
		///</summary>
        public void GetVaksinandUtenIdent(out DateTime fodselsdato, out string kjonn, out string fornavn, out string mellomnavn, out string etternavn)
		{
		    VaksinandUtenIdent test = GetTarget<VaksinandUtenIdent>();
            fodselsdato = test.Fodselsdato;
			kjonn =  MessageHandlerTargetingBase.GetCSValue( test.__Kjonn );
			fornavn = test.__Fornavn;
			mellomnavn = test.__Mellomnavn;
			etternavn = test.__Etternavn;
		}

        /// <summary>
        /// Target Adresse
        /// </summary>
        public bool TargetAdresse()
        {
            // Returns PushTarget's result, which lets the caller tell whether an address was
            // present.
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();

            // gå til sub
            return PushTarget(target.__Adresse);
        }

        /// <summary>
        /// Add Adresse
        /// </summary>
        public void AddAdresseTarget()
        {
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();

            // gå til sub
            target.__Adresse = new Adresse();
 
            PushTarget(target.__Adresse);
        }

        /// <summary>
		/// Add OmsorgspersonIdent
		/// </summary>
		/// <param name="id">value</param>
		/// <param name="idType">kode i kodeverk</param>
		/// <param name="idKodeverk">kodeverket og idType kommer fra</param>   
		public void AddOmsorgspersonIdent(string id,string idType,string idKodeverk)
		{
            // Overwrites any earlier carer ident on the current VaksinandUtenIdent.
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();

			target.__OmsorgspersonIdent = new Ident();
			target.__OmsorgspersonIdent.Id =  id;
   			target.__OmsorgspersonIdent.TypeId = GetCV(idKodeverk, idType);  
			
		}

		///<summary>
		/// Gets OmsorgspersonIdent
		///</summary>
		public void GetOmsorgspersonIdent(out string id,out string idType,out string idKodeverk)
		{
            // Like the Vaksinand ident getter, a missing carer ident gives three nulls.
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();
			Ident test = target.__OmsorgspersonIdent;
			id = test != null ? test.Id : null;
			idType = test != null ? MessageHandlerTargetingBase .GetCVValue (test.TypeId) : null;
			idKodeverk = test != null ? MessageHandlerTargetingBase.GetCVKodeverk(test.TypeId) : null;
		}
		
		/// <summary>
		/// Add DokumentasjonIdent
		/// </summary>
		/// <param name="id">value</param>
		/// <param name="idType">kode i kodeverk</param>
		/// <param name="idKodeverk">kodeverket og idType kommer fra</param>   
		public void AddDokumentasjonIdent(string id,string idType,string idKodeverk)
		{
            // Documentation id is stored in the Dokumentasjon element, replacing any earlier
            // value.
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();

			target.__Dokumentasjon = new Ident();
			target.__Dokumentasjon.Id =  id;
   			target.__Dokumentasjon.TypeId = GetCV(idKodeverk, idType);  
			
		}
        
        /// <summary>
        /// Get Hendelse
        /// </summary>
        public void GetHendelse(out bool hasVaksinasjon, out bool hasManglendeVaksinering)
        {
            // Fetching a Hendelse
            Hendelse h = GetTarget<Hendelse>();

            // check states
            hasVaksinasjon = h.Vaksinasjon != null;
            // These flags tell which kind of event the Hendelse carries, so the caller knows which
            // branch to read.
            hasManglendeVaksinering = h.ManglendeVaksinering != null;

        }

        /// <summary>
		/// Get DokumentasjonIdent
		/// </summary>
		/// <param name="id">value</param>
		/// <param name="idType">kode i kodeverk</param>
		/// <param name="idKodeverk">kodeverket og idType kommer fra</param>   
		public void GetDokumentasjonIdent(out string id,out string idType,out string idKodeverk)
		{
            // A missing Dokumentasjon element gives three nulls.
            VaksinandUtenIdent target = GetTarget<VaksinandUtenIdent>();
			Ident test = target.__Dokumentasjon;
			id = test != null ? test.Id : null;
			idType = test != null ? MessageHandlerTargetingBase .GetCVValue (test.TypeId) : null;
			idKodeverk = test != null ? MessageHandlerTargetingBase.GetCVKodeverk(test.TypeId) : null;
		}

        /// <summary>
        /// Target Hendelse
        /// </summary>
        public void TargetHendelse()
        {
            XmlClasses.HendelseRequest target = PushHendelseRequest();

            // PushHendelseRequest throws on a null root, so this check never fails; a missing
            // Hendelse is still passed to PushTarget.
            if (target != null)
            {
                // gå til sub
                PushTarget(target.__Hendelse);
            }
        }

        /// <summary>
        /// Add HendelseRequest.Hendelse, sets the TargetStack 
        /// </summary>
        public void AddHendelseTarget()
        {
            // Replaces any existing Hendelse with an empty one and leaves it on top of the stack.
            XmlClasses.HendelseRequest target = PushHendelseRequest();

            // gå til sub
            Hendelse node = new Hendelse();
            target.__Hendelse = node;

            PushTarget(target.__Hendelse);
        }
	}
}
