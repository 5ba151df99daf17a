using System;
using System.Collections.Generic;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses;
using System.Collections;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using AppRecXml = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses.AppRec;


namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec
{
	public class AppRecHandler : MessageHandler, IAppRecHandler
	{
		#region Private Types and Variables

		 /// <summary>
		 /// Name under which the composite readers save the target stack and restore it afterwards;
		 /// each of them uses this same name.
		 /// </summary>
		 private const string restorePoint = "AppRecHandlerRestorePoint";

		 private AppRecXml _appRec;
		/// <summary>
		/// Cursor over the error collection, shared by both GetNextError overloads. It stays null
		/// until the first call and is set back to null when the errors run out, so the next call
		/// starts again from the first error.
		/// </summary>
		IEnumerator _enumError = null;

		#endregion

		#region GetCV hack methods
		
		/// <summary>
		/// If the base lookup throws for any reason, the exception is swallowed and a CV is
		/// returned that carries only the raw value in __V. That lets receipts hold error codes
		/// that base.GetCV rejects.
		/// </summary>
		protected override CV GetCV(string code, string value)
		{
			try { return base.GetCV(code, value); }
			catch { CV temp = new CV(); temp.__V = value; return temp; }
		}

		/// <summary>
		/// Same fallback as the string overload: whatever base.GetCV throws, a CV is returned that
		/// carries only the given value.
		/// </summary>
		protected override CV GetCV(MessageCode.KithCode code, string value)
		{
			try { return base.GetCV(code, value); }
			catch { CV temp = new CV(); temp.__V = value; return temp; }
		}

		/// <summary>
		/// Same fallback for coded simple values: a failed base lookup gives a CS that holds just
		/// the raw value.
		/// </summary>
		protected override CS GetCS(MessageCode.KithCode code, string value)
		{
			try { return base.GetCS(code, value); }
			catch { CS temp = new CS(); temp.__V = value; return temp; }			
		}

		#endregion
		#region Constructors
		
		//
		// Designed for use when a MessageHandle should be created, the application does not
		// have any data to put into the object.
		//
		internal AppRecHandler()
		{
			// An empty root is created first, because PushAppRec throws when the root is null.
			_appRec = new AppRecXml();
			PushAppRec();
		}

		//
		// The standard constructor used by the MessageRecognizator, if the source
		//
		internal AppRecHandler(Stream xmlStream, bool verifySchema)
		{
			// The root comes from the stream, checked against SchemaSet when verifySchema is set.
			// The target stack is then set to it.
			_appRec = DeserializeMessage<AppRecXml>(xmlStream, verifySchema);
			PushAppRec();
		}

		#endregion

		#region Properties
		
		protected override object RootNode
		{
			get { return _appRec;  }
		}
		
		
		protected override System.Xml.Schema.XmlSchemaSet SchemaSet
		{
			get
			{
				// A new schema set is built on each access. The resolver loads the schema and
				// anything it includes through XmlResourceResolver instead of the default
				// resolver.
				System.Xml.Schema.XmlSchemaSet set = new System.Xml.Schema.XmlSchemaSet();
				set.XmlResolver = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.XmlResourceResolver();
				set.Add(Namespaces.AppRec_v1_2004_11_21.schema);
				return set;
			}
		}

		protected override string SerializeToNamespace
		{
			get { return "http://www.kith.no/xmlstds/apprec/2004-11-21"; }
		}

		protected override string XsltResourceName()
		{
			return "Apprec.xslt";
		}
		
		protected override string SchemaLocation
		{
			get { return "AppRec-v1-2004-11-21.xsd"; }
		}
		
		
		#endregion

		#region Shortcut Methods (non interface)

		/// <summary>
		/// Returns the status decoded from the receipt and, for any status other than Ok, builds
		/// error from the display names of the errors, one per line. For example, errors with
		/// display names "A" and "B" give "A", a line break, then "B". The first error is read
		/// before the loop so that no leading line break appears. If there are no errors,
		/// GetNextError returns false with a null name, so error becomes an empty string rather
		/// than null.
		/// </summary>
		public AppRecCommon.Status GetStatus(out string error)
		{
			string msgType, MIGVersion, softwareName, softwareVersion, id, status;
			DateTime genDate;
			GetAppRec(out msgType, out MIGVersion, out softwareName, out softwareVersion, out genDate, out id, out status);
			AppRecCommon.Status s = AppRecCommon.GetStatusEnum(status);
			StringBuilder sb = new StringBuilder();
			error = null;
			if (s != AppRecCommon.Status.Ok)
			{
				string err, errKodeverk, errDN;
				GetNextError(out err, out errKodeverk, out errDN);
				sb.Append(errDN);
				while (GetNextError(out err, out errKodeverk, out errDN))
				{
					sb.AppendLine();
					sb.Append(errDN);
				}
				error = sb.ToString();
			}
			return s;
		}

		#endregion
		#region AppRec

		/// <summary>
		/// The out values are read straight from the root. Coded fields (MsgType, Status) go
		/// through GetCSValue. Calling this resets the target stack to the root.
		/// </summary>
		public void GetAppRec(out string msgType, out string MIGVersion, out string softwareName, out string softwareVersion, out DateTime genDate, out string id, out string status)
		{
			AppRecXml appRec = PushAppRec();
			msgType = GetCSValue(appRec.__MsgType);
			MIGVersion = appRec.__MIGversion;
			softwareName = appRec.__SoftwareName;
			softwareVersion = appRec.__SoftwareVersion;
			genDate = appRec.__GenDate;
			id = appRec.__Id;
			status = GetCSValue(appRec.__Status);
		}

		/// <summary>
		/// Rebuilds the root's header. Each call gives the receipt a new random id and replaces any
		/// Sender and Receiver, together with any HCP added under them. So AddSender and
		/// AddReceiver must come after this call.
		/// </summary>
		public void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, string status)
		{

			//
			// Make sure that we never work with a null value
			//
			if (_appRec == null)
			{
				_appRec = new AppRecXml();
			}
			
			// Create the new object
			AppRecXml appRec = PushAppRec();
			// The message type is always APPREC and the MIG version is fixed; neither comes from
			// the caller.
			appRec.__MsgType = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, "APPREC");
			appRec.__MIGversion = "1.0 2004-11-21";
			appRec.__SoftwareName = softwareName;
			appRec.__SoftwareVersion = softwareVersion;
			appRec.GenDate = GetDateTime(genDate);
			appRec.__Id = System.Guid.NewGuid().ToString();
			// status is looked up as a code from list 8258. The enum overload of AddAppRec turns
			// its values into "1", "2" or "3" before calling here.
			appRec.__Status = GetCS(MessageCode.KithCode.code_8258_StatusForMottakAvMelding, status);
			
			// Create senders structure
			appRec.__Sender = new Sender();
			appRec.__Sender.__Role = new Role();
			appRec.__Sender.__Role.__V = "SENDER";
			appRec.__Sender.__Role.__DN = "Avsender";
			
			// Create the receivers structure
			appRec.__Receiver = new Receiver();
			appRec.__Receiver.__Role = new Role();
			appRec.__Receiver.__Role.__V = "RECEIVER";
			appRec.__Receiver.__Role.__DN = "Mottaker";
		}

		#endregion

		#region OriginalMessageId

		/// <summary>
		/// Throws MandatoryTagMissingException when the receipt has no OriginalMsgId. In that case
		/// id and msgType stay null and issueDate is never set. On success the OriginalMsgId node
		/// becomes the current target on top of the root.
		/// </summary>
		public void GetOriginalMsgId(out string msgType, out DateTime issueDate, out string id)
		{
			id = null;
			msgType = null;

			AppRecXml appRec = PushAppRec();
			OriginalMsgId node = appRec.__OriginalMsgId;

			if (node == null)
			{
				throw new MandatoryTagMissingException("OriginalMsgId");
			}

			PushTarget(node);
			msgType = GetCSValue(node.__MsgType);
			issueDate = node.__IssueDate;
			id = node.__Id;
		}

		/// <summary>
		/// Any OriginalMsgId already present is replaced by a new one. msgType is looked up in the
		/// same code list (8279) as the receipt's own message type.
		/// </summary>
		public void AddOriginalMsgId(string msgType, DateTime issueDate, string id)
		{
			AppRecXml appRec = PushAppRec();
			
			appRec.__OriginalMsgId = new OriginalMsgId();
			appRec.__OriginalMsgId.__MsgType = GetCS(MessageCode.KithCode.code_8279_MeldingensFunksjon, msgType);
			appRec.__OriginalMsgId.IssueDate = GetDateTime(issueDate);
			appRec.__OriginalMsgId.__Id = id;
		}

		#endregion

		#region Error

		/// <summary>
		/// Gives one error per call and returns false once the errors run out. It works like the
		/// three-value overload and shares the same cursor, so calls to the two overloads continue
		/// each other's walk through the errors.
		/// </summary>
		public bool GetNextError(out string error, out string errorKodeverk)
		{
			errorKodeverk = null;
			error = null;
			AppRecXml appRec = PushAppRec();
			if (appRec.__ErrorCollection == null) { return false; }
			if (_enumError == null) { _enumError = appRec.__ErrorCollection.GetEnumerator(); }
			// When the errors run out the cursor is dropped, so the next call gets a new
			// enumerator and starts from the first error again.
			if (!_enumError.MoveNext()) { _enumError = null; return false; }

			error = GetCVValue((CV)_enumError.Current);
			errorKodeverk = GetCVKodeverk((CV)_enumError.Current);

			return true;
		}

		/// <summary>
		/// Returns the error's display name as well as its value and code list. GetStatus uses this
		/// overload to build its message.
		/// </summary>
		public bool GetNextError(out string error, out string errorKodeverk, out string errorDN)
		{
			errorKodeverk = null;
			error = null;
			errorDN = null;
			AppRecXml appRec = PushAppRec();
			if (appRec.__ErrorCollection == null) { return false; }
			if (_enumError == null) { _enumError = appRec.__ErrorCollection.GetEnumerator(); }
			if (!_enumError.MoveNext()) { _enumError = null; return false; }

			error = GetCVValue((CV) _enumError.Current);
			errorKodeverk = GetCVKodeverk((CV) _enumError.Current);
			errorDN = GetCVDN((CV) _enumError.Current);

			return true;
		}

		/// <summary>
		/// Appends to the error list, creating it on the first call. Errors are kept in the order
		/// they are added.
		/// </summary>
		public void AddError(string error, string errorKodeverk)
		{
			AppRecXml appRec = PushAppRec();
			if (appRec.__ErrorCollection == null)
			{
				appRec.__ErrorCollection = new CVCollection();
			}
			
			// The kodeverk for the error is optional
			if (errorKodeverk == null)
			{
				// With no code list given, the error is coded against list 8221. Otherwise
				// errorKodeverk is passed as the code identifier, and the GetCV fallback above
				// keeps the value even when that lookup fails.
				appRec.__ErrorCollection.Add(GetCV(MessageCode.KithCode.code_8221_FeilmeldingerForApplikasjonskvittering, error));
			}
			else
			{
				appRec.__ErrorCollection.Add(GetCV(errorKodeverk, error));
			}
		}
			
		#endregion

		#region HealthCareProfessional
		

		/// <summary>
		/// Needs an HCP target, for example after TargetSender, TargetReceiver, AddSender or
		/// AddReceiver. inst and hcProf only report whether those child nodes exist; they say
		/// nothing about what they contain.
		/// </summary>
		public void GetHCP(out string medSpeciality, out bool inst, out bool hcProf)
		{
			hcProf = false;
			inst = false;
			
			HCP node = GetTarget<HCP>();
			medSpeciality = GetCVValue(node.__MedSpeciality);
			if (node.__Inst != null)
			{
				inst = true;		
			}

			if (node.__HCProf != null)
			{
				hcProf = true;
			}
		}
		
		/// <summary>
		/// Pushes the Sender and then a new HCP, so that the Add* calls that follow (address, Inst,
		/// HCProf) fill this HCP. Any HCP the sender already had is replaced. AddAppRec must have
		/// created the Sender first.
		/// </summary>
		public void AddSender(string medSpeciality)
		{
			AppRecXml appRec = PushAppRec();
			Sender node = appRec.__Sender;
			
			// The Sender is pushed before its HCP so that the stack keeps the path from the root
			// down to the node being built.
			PushTarget(node);
			
			HCP hcp = new HCP();
			
			hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
			PushTarget(hcp);
			node.__HCP = hcp;
		}

		/// <summary>
		/// Same as AddSender, but for the Receiver node that AddAppRec created.
		/// </summary>
		public void AddReceiver(string medSpeciality)
		{
			AppRecXml appRec = PushAppRec();
			Receiver node = appRec.__Receiver;

			PushTarget(node);

			HCP hcp = new HCP();

			hcp.__MedSpeciality = GetCV(MessageCode.KithCode.code_8451_Fagomraade, medSpeciality);
			PushTarget(hcp);
			node.__HCP = hcp;
		}
		#endregion

		#region HealtCareProfessional, Address

		/// <summary>
		/// Returns false, with every out value null, when the current HCP has no address. Otherwise
		/// the coded parts (type, county, country, city district) are read as code values and the
		/// rest as plain strings.
		/// </summary>
		public bool GetAddress(out string type, out string streetAdr, out string postalCode, out string city, out string county, out string country, out string cityDistr)
		{
			cityDistr = null;
			country = null;
			county = null;
			city = null;
			postalCode = null;
			streetAdr = null;
			type = null;
			
			HCP node = GetTarget<HCP>();
			Address address = node.__Address;
			if (address == null) { return false; }
			type = GetCSValue(address.__Type);
			streetAdr = address.__StreetAdr;
			postalCode = address.__PostalCode;
			city = address.__City;
			county = GetCSValue(address.__County);
			country = GetCSValue(address.__Country);
			cityDistr = GetCSValue(address.__CityDistr);
			return true;
		}

		/// <summary>
		/// Creates the address if it is missing, but otherwise overwrites its fields. The city
		/// district is left as it is. Type, county and country are coded against lists 3401, 3402
		/// and 9043.
		/// </summary>
		public void AddAddress(string type, string streetAdr, string postalCode, string city, string county, string country)
		{
			HCP node = GetTarget<HCP>();
			
			if (node.__Address == null)
			{
				node.__Address = new Address();
			}
			node.__Address.__Type = GetCS(MessageCode.KithCode.code_3401_Adressetype, type);
			node.__Address.__StreetAdr = streetAdr;
			node.__Address.__PostalCode = postalCode;
			node.__Address.__City = city;
			node.__Address.__County = GetCS(MessageCode.KithCode.code_3402_Kommunenummer, county);
			node.__Address.__Country = GetCS(MessageCode.KithCode.code_9043_Landkoder, country);
		}

		/// <summary>
		/// The cursor is stored on the HCP node (enumTele), so each HCP has its own position in its
		/// tele addresses, and that position lasts between calls.
		/// </summary>
		public bool GetNextTeleAddress(out string address)
		{
			address = null;
			
			HCP node = GetTarget<HCP>();
			Address addr = node.__Address;
			if (addr == null) { return false; }
			URL url = GetNext<URL>(addr.__TeleAddressCollection, ref node.enumTele);
			if (url == null) { return false; }
			address = GetURLValue(url);
			return true;
		}
		
		/// <summary>
		/// Creates the address and its tele-address list as needed, then appends. The address's
		/// other fields are left as they are.
		/// </summary>
		public void AddTeleAddress(string address)
		{
			HCP node = GetTarget<HCP>();
			
			if (node.__Address == null) 
			{ 
				node.__Address = new Address();
			}
			
			if (node.__Address.__TeleAddressCollection == null)
			{
				node.__Address.__TeleAddressCollection = new URLCollection();
			}
			
			node.__Address.__TeleAddressCollection.Add(GetURL(address));
		}
		
		#endregion
		#region HealthCareProfessional

		/// <summary>
		/// Reads the HCProf that GetTarget returns. GetPerson reaches this after TargetHCProf has
		/// pushed it.
		/// </summary>
		public void GetHCProf(out string type, out string name, out string id, out string typeId)
		{
			HCProf node = GetTarget<HCProf>();
			type = GetCSValue(node.__Type);
			name = node.__Name;
			id = node.__Id;
			typeId = GetCSValue(node.__TypeId);
		}

		/// <summary>
		/// Replaces any HCProf on the current HCP. The new node becomes the current target, so
		/// AddAdditionalId calls that follow attach to it.
		/// </summary>
		public void AddHCProf(string type, string name, string id, string typeId)
		{
			HCP node = GetTarget<HCP>();
			HCProf hcProf = new HCProf();
			hcProf.__Type = GetCS(MessageCode.KithCode.code_9060_KategoriHelsepersonell, type);
			hcProf.__Name = name;
			hcProf.__Id = id;
			hcProf.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);
			// We add this information before we go deeper into the structure
			PushTarget(hcProf);
			node.__HCProf = hcProf;
		}

		#endregion
		#region Inst

		public void GetInst(out string name, out string id, out string typeId)
		{
			Inst node = GetTarget<Inst>();
			name = node.__Name;
			id = node.__Id;
			typeId = GetCSValue(node.__TypeId);
		}

		/// <summary>
		/// Replaces any Inst on the current HCP and makes it the current target, ready for AddDept,
		/// AddHCPerson or AddAdditionalId.
		/// </summary>
		public void AddInst(string name, string id, string typeId)
		{
			HCP node = GetTarget<HCP>();
			Inst inst = new Inst();
			inst.__Name = name;
			inst.__Id = id;
			inst.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);
			PushTarget(inst);
			node.__Inst = inst;
		}

		#endregion
		#region Dept

		public void GetDept(out string type, out string name, out string id, out string typeId)
		{
			Dept node = GetTarget<Dept>();
			type = GetCSValue(node.__Type);
			name = node.__Name;
			id = node.__Id;
			typeId = GetCSValue(node.__TypeId);
		}

		/// <summary>
		/// Needs an Inst target. Each call appends a department, and the new department becomes the
		/// current target. Unlike the other coded fields, the department type is not looked up in a
		/// code list.
		/// </summary>
		public void AddDept(string type, string name, string id, string typeId)
		{
			Inst node = GetTarget<Inst>();
			Dept dept = new Dept();
			// The department type is stored as given, and left empty when no type is supplied.
			dept.__Type = type == null ? null : new CS { __V = type };
			dept.__Name = name;
			dept.__Id = id;
			dept.__TypeId = GetCS(MessageCode.KithCode.code_9051_IdTyperForOrganisatoriskeEnheter, typeId);
			// We add this information before we go deeper into the structure
			PushTarget(dept);
			if (node.__DeptCollection == null)
			{
				node.__DeptCollection = new DeptCollection();
			}
			node.__DeptCollection.Add(dept);
		}

		#endregion

		#region HCPerson

		public void GetHCPerson(out string name, out string id, out string typeId)
		{
			HCPerson node = GetTarget<HCPerson>();
			name = node.__Name;
			id = node.__Id;
			typeId = GetCSValue(node.__TypeId);
		}
	
		/// <summary>
		/// Needs an Inst target. Persons are appended in the order they are added, and the new
		/// person becomes the current target for its additional ids.
		/// </summary>
		public void AddHCPerson(string name, string id, string typeId)
		{
			Inst node = GetTarget<Inst>();

			HCPerson hcp = new HCPerson();
			hcp.__Name = name;
			hcp.__Id = id;
			hcp.__TypeId = GetCS(MessageCode.KithCode.code_8116_IdTypeForPersoner, typeId);
			// We add this information before we go deeper into the structure
			PushTarget(hcp);
			if (node.__HCPersonCollection == null)
			{
				node.__HCPersonCollection = new HCPersonCollection();
			}
			node.__HCPersonCollection.Add(hcp);
		}

		#endregion

		#region AdditionalId

		/// <summary>
		/// Reads the next additional id of the node that GetTarget returns for the parent
		/// interface. At the end the enumerator is Reset and false is returned, so the next call
		/// starts from the first id. The callers below rely on this when they drain the ids before
		/// they loop.
		/// </summary>
		public bool GetNextAdditionalId(out string id, out string type)
		{
			type = null;
			id = null;
			IAdditionalIdCollectionParent node = GetTarget<IAdditionalIdCollectionParent>();
			IEnumerator enumerator = node.AdditionalIdEnumerator;
			if (enumerator == null) { return false; }
			if (!enumerator.MoveNext()) { enumerator.Reset(); return false; }
			AdditionalId addId = (AdditionalId)enumerator.Current;
			id = addId.__Id;
			type = GetCSValue(addId.__Type);
			return true;
		}

		/// <summary>
		/// Appends to the current parent's additional-id list and creates the list on first use.
		/// type is coded against list 8268.
		/// </summary>
		public void AddAdditionalId(string id, string type)
		{
			IAdditionalIdCollectionParent node = GetTarget<IAdditionalIdCollectionParent>();
			AdditionalId addId = new AdditionalId();
			addId.__Id = id;
			addId.__Type = GetCS(MessageCode.KithCode.code_8268_TypeIdentifikasjon, type);
			if (node.AdditionalIdCollection == null)
			{
				node.AdditionalIdCollection = new AdditionalIdCollection();
			}
			node.AdditionalIdCollection.Add(addId);
		}

		#endregion

		#region Target Methods

		/// <summary>
		/// Resets to the root, then pushes Sender and its HCP. It returns false if either is
		/// missing; if only the HCP is missing, the Sender stays pushed.
		/// </summary>
		public bool TargetSender()
		{
			AppRecXml appRec = PushAppRec();
			Sender sender = appRec.__Sender;
			if (sender == null) { return false; }
			PushTarget(sender);
			HCP hcp = sender.__HCP;
			if (hcp == null) { return false; }
			PushTarget(hcp);
			return true;
		}

		public bool TargetReceiver()
		{
			AppRecXml appRec = PushAppRec();
			Receiver receiver = appRec.__Receiver;
			if (receiver == null) { return false; }
			PushTarget(receiver);
			HCP hcp = receiver.__HCP;
			if (hcp == null) { return false; }
			PushTarget(hcp);
			return true;
		}

		/// <summary>
		/// Needs an HCP target and pushes its Inst when there is one. When it returns false the
		/// stack is left unchanged.
		/// </summary>
		public bool TargetInst()
		{
			HCP hcp = GetTarget<HCP>();
			Inst node = hcp.__Inst;
			if (node == null) { return false; }
			PushTarget(node);
			return true;
		}

		public bool TargetHCProf()
		{
			HCP hcp = GetTarget<HCP>();
			HCProf node = hcp.__HCProf;
			if (node == null) { return false; }
			PushTarget(node);
			return true;
		}

		/// <summary>
		/// When a Dept is the current target, it is stepped out of first, so that
		/// GetTarget&lt;Inst&gt; finds the parent Inst and each call moves on to the next sibling
		/// instead of going further down.
		/// </summary>
		public bool TargetNextDept()
		{
			StepOutIfCurrentTargetTypeOf<Dept>();
			Inst node = GetTarget<Inst>();
			return TargetNext<Dept>(node.__DeptCollection, ref node.enumDept);
		}

		/// <summary>
		/// Same as TargetNextDept, but walks the Inst's persons with their own cursor
		/// (enumHCPerson).
		/// </summary>
		public bool TargetNextHCPerson()
		{
			StepOutIfCurrentTargetTypeOf<HCPerson>();
			Inst node = GetTarget<Inst>();
			return TargetNext<HCPerson>(node.__HCPersonCollection, ref node.enumHCPerson);
		}

		#endregion


		public MessageType MessageType
		{
			get { return MessageType.APPREC; }
		}

		public MessageVersion MessageVersion
		{
			get { return MessageVersion.v10; }
		}

		/// <summary>
		/// Validation is done by serializing with the validation flag set, as in the sibling handlers.
		/// </summary>
		public void Validate()
		{
			SerializeMessage(true);
		}

		public string ExternalMessageTypeId
		{
			get { return "APPREC"; }
		}

		public DateTime? DateOfBirth
		{
			get { return null; }
		}

		public string Personnummer
		{
			get { return null; }
		}

		public string Fodselsnummer
		{
			get { return null; }
		}

		/// <summary>
		/// GetAppRec clears the target stack, so the caller's position is saved beforehand and
		/// restored afterwards. The result is the receipt's own id.
		/// </summary>
		public string MessageId
		{
			get 
			{
				SaveTargetStack(restorePoint);
				string msgType, MIGVersion, softwareName, softwareVersion, id, status;
				DateTime genDate;
				GetAppRec(out msgType, out MIGVersion, out softwareName, out softwareVersion, out genDate, out id, out status);
				RestoreTargetStack(restorePoint);
				return id;
			}
		}

		/// <summary>
		/// Gives the id of the message this receipt answers. When OriginalMsgId is missing,
		/// GetOriginalMsgId throws before the stack is restored.
		/// </summary>
		public string RefToParent
		{
			get 
			{
				SaveTargetStack(restorePoint);
				string msgType, id;
				DateTime issueDate;
				GetOriginalMsgId(out msgType, out issueDate, out id);
				RestoreTargetStack(restorePoint);
				return id;
			}
		}

		public string RefToConversation
		{
			get { return null; }
		}

		public DateTime MessageDate
		{
			get 
			{
				SaveTargetStack(restorePoint);
				string msgType, MIGVersion, softwareName, softwareVersion, id, status;
				DateTime genDate;
				GetAppRec(out msgType, out MIGVersion, out softwareName, out softwareVersion, out genDate, out id, out status);
				RestoreTargetStack(restorePoint);
				return genDate;
			}
		}

		#region Sender
		
		public void SenderTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);
			TargetSender();
			GetTopOrg(out name, out id, out typeId);
			RestoreTargetStack(restorePoint);
		}

		public void SenderOrgAndDept(out string nameOrg, out string nameDept)
		{
			SaveTargetStack(restorePoint);
			TargetSender();
			GetOrgAndDept(out nameOrg, out nameDept);
			RestoreTargetStack(restorePoint);
		}

		public void SenderIds(out OrgInst orgInst)
		{
			SaveTargetStack(restorePoint);
			TargetSender();
			orgInst = GetAllOrgIdsFromHCP();
			RestoreTargetStack(restorePoint);
		}

		public void SenderPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);
			TargetSender();
			GetPerson(out name, out id, out typeId);
			RestoreTargetStack(restorePoint);
		}		
		#endregion
		#region ReceiverInfo

		public void ReceiverTopOrg(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);
			TargetReceiver();
			GetTopOrg(out name, out id, out typeId);
			RestoreTargetStack(restorePoint);
		}

		public void ReceiverOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			SaveTargetStack(restorePoint);
			TargetReceiver();
			GetOrgAndDeptWithHER(out nameOrg, out nameDept, out idDept);
			RestoreTargetStack(restorePoint);
		}

		/// <summary>
		/// others is always returned as a new empty list. Only the Inst and its departments are
		/// collected.
		/// </summary>
		public void RecipientIds(out OrgInst orgInst, out List<OrgInst> others)
		{
			SaveTargetStack(restorePoint);
			TargetReceiver();
			orgInst = GetAllOrgIdsFromHCP();
			others = new List<Kith.Interfaces.OrgInst>();
			RestoreTargetStack(restorePoint);
		}

		public void ReceiverPerson(out string name, out string id, out string typeId)
		{
			SaveTargetStack(restorePoint);
			TargetReceiver();
			GetPerson(out name, out id, out typeId);
			RestoreTargetStack(restorePoint);
		}
		#endregion
		#region Patient

		/// <summary>
		/// Always returns true with both values null.
		/// </summary>
		public bool Patient(out string name, out DateTime? birthDate)
		{
			name = null;
			birthDate = null;
			return true;
		}

		#endregion

		#region Helpers Methodes
		/// <summary>
		/// Every public entry point goes through here, so each one starts from the root whatever
		/// target an earlier call left behind. The null check turns a missing root into
		/// MandatoryTagMissingException.
		/// </summary>
		private AppRecXml PushAppRec()
		{
			TargetStack.Clear();

			if (_appRec == null) { throw new MandatoryTagMissingException("AppRec"); }
			TargetStack.Push(_appRec);
			return _appRec;
		}

		/// <summary>
		/// Returns the Inst's name, id and type. When the name is empty, it uses the first
		/// department with a non-empty name instead. If no department has one, the values end up as
		/// those of the last department; with no departments, the Inst values are kept.
		/// </summary>
		protected void GetTopOrg(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;
			string temp;
			bool inst, hcprof;
			GetHCP(out temp, out inst, out hcprof);
			if (!inst) { return; }
			TargetInst();

			GetInst(out name, out id, out typeId);
			if (string.IsNullOrEmpty(name))
			{
				// We move down to TargetHCPerson or TargetDept our current target does
				// not really matter
				while (TargetNextDept()) ;

				while (TargetNextDept())
				{
					string dummy;
					GetDept(out dummy, out name, out id, out typeId);
					if (!string.IsNullOrEmpty(name)) { return; }
				}
			}
		}

		/// <summary>
		/// Reads the Inst name and the name of the first department only. Both stay null when the
		/// HCP has no Inst.
		/// </summary>
		protected void GetOrgAndDept(out string nameOrg, out string nameDept)
		{
			nameOrg = null;
			nameDept = null;
			string id = null;
			string typeId = null;
			string temp;
			bool inst, hcprof;
			GetHCP(out temp, out inst, out hcprof);
			if (!inst) { return; }
			TargetInst();

			GetInst(out nameOrg, out id, out typeId);

			while (TargetNextDept()) ;

			if (TargetNextDept())
			{
				string type;
				GetDept(out type, out nameDept, out id, out typeId);
			}
		}

		/// <summary>
		/// Reads the Inst name and the first department's name and HER id. It takes the
		/// department's own id when its type is HER, and otherwise the first additional id of type
		/// HER. If neither is found, idDept stays null.
		/// </summary>
		protected void GetOrgAndDeptWithHER(out string nameOrg, out string nameDept, out string idDept)
		{
			nameOrg = null;
			nameDept = null;
			idDept = null;
			string id = null;
			string typeId = null;
			string temp;
			bool inst, hcprof;
			GetHCP(out temp, out inst, out hcprof);
			if (!inst) { return; }
			TargetInst();

			GetInst(out nameOrg, out id, out typeId);

			while (TargetNextDept()) ;

			if (TargetNextDept())
			{
				//
				// The Dept id could have been given with a AdditionalId because the originating system
				// only normaly uses the one of it's standard:
				// 
				//    HER is preffered in our software, and the HER number is therfore it's primary identifikator.
				// 
				//    Other systems only normaly use ORGNR because then can map easyer against the normal structure they export.
				// 
				GetDept(out temp, out nameDept, out id, out typeId);
				if (typeId == "HER")
				{
					idDept = id;
				}
				else
				{
					while (GetNextAdditionalId(out id, out typeId)) ;

					while (GetNextAdditionalId(out id, out typeId))
					{
						if (typeId == "HER")
						{
							idDept = id;
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns null when the HCP has no Inst. Otherwise it collects the Inst's id pairs and
		/// then, for each department, that department's own pairs. Only pairs where both id and
		/// type are non-null are kept. For example, an Inst with id "A1"/"T1" and one additional id
		/// "B2"/"T2" gives the list ["A1"/"T1", "B2"/"T2"].
		/// </summary>
		protected OrgInst GetAllOrgIdsFromHCP()
		{
			string nameOrg, id, idType, temp;
			bool inst, hcprof;
			GetHCP(out temp, out inst, out hcprof);
			if (!inst) { return null; }
			TargetInst();
			
			GetInst(out nameOrg, out id, out idType);
			List <Identifier> idList = new List<Identifier>();
			if (id != null && idType != null)
			{
				idList.Add(new Identifier(id, idType));
			}
			while (GetNextAdditionalId(out id, out idType)) ;
			while (GetNextAdditionalId(out id, out idType))
			{
				if (id != null && idType != null)
				{
					idList.Add(new Identifier(id, idType));
				}
			}
			OrgIdent orgIdent = new OrgIdent(nameOrg, idList);
			
			List<OrgIdent> deptIdentList = new List<OrgIdent>();
			while (TargetNextDept()) ;
			while (TargetNextDept())
			{
				string nameDept;
				GetDept(out temp, out nameDept, out id, out idType);
				idList = new List<Identifier>();
				if (id != null && idType != null)
				{
					idList.Add(new Identifier(id, idType));
				}
				while (GetNextAdditionalId(out id, out idType)) ;
				while (GetNextAdditionalId(out id, out idType))
				{
					if (id != null && idType != null)
					{
						idList.Add(new Identifier(id, idType));
					}
				}
				deptIdentList.Add(new OrgIdent(nameDept, idList));
			}


			return new OrgInst(orgIdent, deptIdentList);
		}


		protected void GetPerson(out string name, out string id, out string typeId)
		{
			name = null;
			id = null;
			typeId = null;
			string temp;
			bool inst, hcprof;
			GetHCP(out temp, out inst, out hcprof);
			// Under an Inst, the first HCPerson with a non-empty name is returned. With no Inst,
			// the HCProf directly under the HCP is used; with neither, the values stay null.
			if (inst)
			{
				TargetInst();

				// We move down to TargetHCPerson or TargetDept our current target does
				// not really matter
				while (TargetNextHCPerson()) ;

				while (TargetNextHCPerson())
				{
					GetHCPerson(out name, out id, out typeId);
					if (!string.IsNullOrEmpty(name)) { return; }
				}
				return;
			}
			else
			{
				if (!TargetHCProf()) { return; }
				string type;
				GetHCProf(out type, out name, out id, out typeId);
				return;
			}
		}
		#endregion

		#region Shortcut methods

		/// <summary>
		/// Turns the status enum into the code value passed to the string overload: ok gives "1",
		/// avvist gives "2" and ok_feil_i_delmelding gives "3". Any other value leaves statusString
		/// null, and null is what gets looked up as the status.
		/// </summary>
		public void AddAppRec(string softwareName, string softwareVersion, DateTime genDate, AppRecCommon.AppRecStatus status)
		{
			string statusString = null;
			switch (status)
			{
				case AppRecCommon.AppRecStatus.ok:
					statusString = "1";
					break;
				case AppRecCommon.AppRecStatus.avvist:
					statusString = "2";		    
					break;
				case AppRecCommon.AppRecStatus.ok_feil_i_delmelding:
					statusString = "3";				    
					break;
			}
			AddAppRec(softwareName, softwareVersion, genDate, statusString);
		}

		#endregion
	}
}
