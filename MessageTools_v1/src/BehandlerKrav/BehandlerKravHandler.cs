/*
 * Builds and reads a BehandlerKrav message as an in-memory tree of XML classes. The tree's root is
 * held in one field. Every Add, Get and Target method works on a node taken from the target stack
 * that MessageHandler keeps. Add methods that create a container node (Enkeltregning, Patient,
 * Behandling) push it, so later calls such as AddDiagnose, AddTakst or AddEEA attach to the right
 * node. Callers therefore follow the nesting order: root, then Krav or an Enkeltregning, then that
 * bill's Patient or Behandling. Get methods mirror the Add methods. Absent optional values come
 * back as null, using the Specified flags that the Add methods set.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.BehandlerKrav.XmlClasses;

    /// <summary>
    /// Message handler for BehandlerKrav version v12. It fills in the schema, namespace and root
    /// node that MessageHandler needs to serialize and validate.
    /// </summary>
    public class BehandlerKravHandler : MessageHandler, IBehandlerKravHandler
    {
		#region Private fields
		/// <summary>
		/// Root of the message tree. Every path through the targeting methods starts here.
		/// CreateBehandlerKrav replaces it, and RootNode hands it to the base class.
		/// </summary>
		private BehandlerKrav _behandlerkrav;
		#endregion
		#region Constructors
		/// <summary>
		/// Initializing constructor. 
		/// Creates empty instance of the Message class.
		/// </summary>
		public BehandlerKravHandler()
			: base()
		{
			// Starts with an empty root and pushes it at once, so that GetTarget<BehandlerKrav>()
			// has a target before the caller adds anything.
			_behandlerkrav = new BehandlerKrav();
			PushBehandlerKrav();
		}

        /// <summary>
         /// Initializing constructor. 
         /// Deserializes the xml stream passed as an argument to this constructor
         /// </summary>
         /// <param name="xmlStream">object implementing Stream</param>
         /// <param name="verifySchema">Specifies wether or not to verify the xml schema before deserialization</param>
        public BehandlerKravHandler(Stream xmlStream, bool verifySchema)
            : base()
        {
            // Whatever DeserializeMessage returns becomes the root. If it is null, the following
            // PushBehandlerKrav throws MandatoryTagMissingException, so a constructed handler
            // never has an empty stack.
            _behandlerkrav = DeserializeMessage<BehandlerKrav>(xmlStream, verifySchema);

            // Pushing the root here lets reading calls such as GetBehandlerKrav or
            // TargetNextEnkeltregning work straight after construction.
            PushBehandlerKrav();
        }
        #endregion
        #region Protected helper methods
        /// <summary>
        /// Wrapper targeting method for the main node.
        /// The main node of a behandlerkrav is of type BehandlerKrav, so this is the type this method returns.
        /// </summary>
        /// <returns>BehandlerKrav</returns>
        protected BehandlerKrav PushBehandlerKrav()
        {
            // A null root means the message has no main element. Failing here stops a null from
            // ever reaching the target stack.
            if (_behandlerkrav == null)
                throw new MandatoryTagMissingException("BehandlerKrav");

            // The root goes on top of the stack without clearing it. Calling this again leaves
            // older entries below the new one.
            TargetStack.Push(_behandlerkrav);
            return _behandlerkrav;
        }

        #endregion

		#region MessageHandler implementation
		/// <summary>
		/// The property returns the main node of a xml structure.
		/// Should probably never be used by anyone using this library.
		/// It is required by the abstract MessageHandler class
		/// </summary>
		protected override object RootNode
		{
			get
			{
				// Returns the live field, not a copy. Whatever the base class serializes reflects
				// every change made so far.
				return _behandlerkrav;
			}
		}

        /// <summary>
        /// Get the validation schemaset for this message
        /// </summary>
        protected override System.Xml.Schema.XmlSchemaSet SchemaSet
        {
            get
            {
                // A new schema set is built on each read, so nothing is cached between
                // validations.
                System.Xml.Schema.XmlSchemaSet schemaSet = new XmlSchemaSet();
                // The resolver is assigned before Add, so any schema referenced while the main
                // schema is added is looked up through it.
                schemaSet.XmlResolver = new Tools.XmlResourceResolver();
                // Only the v12 BehandlerKrav schema is registered, matching the MessageVersion
                // reported below.
                schemaSet.Add(Namespaces.BehandlerKrav_v12_2006_12_20.schema);
                return schemaSet;
            }
        }

        /// <summary>
        /// Get the namespace that must be used for targeting serialization
        /// </summary>
        protected override string SerializeToNamespace
        {
            get
            {
                // Serialization writes elements in this namespace. It must agree with the
                // namespace of the schema in SchemaSet, or validation of the serialized output
                // fails.
                return "http://www.kith.no/xmlstds/bkm/2006-12-20";
            }
        }

        /// <summary>
        /// Get the filname reporesenting the xsl file for transforming message to another version.
        /// Not implemented at the moment.
        /// </summary>
        protected override string XsltResourceName()
        {
            // A null name means no XSLT transform is offered for this message type.
            return null;
        }

        /// <summary>
        /// Get the filename represnting a schema file for specific version.
        /// Used when serializing and validating.
        /// </summary>
        protected override string SchemaLocation
        {
            get
            {
                // Relative schema file name for this version, used by the base class when
                // serializing and validating.
                return "BehandlerKrav.xsd";
            }
        }

		/// <summary>
		/// Returns the type of message represented by this MessageHandler object
		/// </summary>
		public MessageType MessageType
		{
			get
			{
				// Fixed value. Each handler instance always reports BEHANDLERKRAV, whatever tree
				// it holds.
				return MessageType.BEHANDLERKRAV;
			}
		}

		/// <summary>
		/// Returns the version of BehandlerKrav this MessageHandler object is based on
		/// </summary>
		public MessageVersion MessageVersion
		{
			get
			{
				// Fixed at v12, matching the schema registered in SchemaSet.
				return MessageVersion.v12;
			}
		}

        public void Validate()
        {
            // Serializes the message first and checks the resulting output against the schema, so
            // what is validated is what serialization would actually produce.
            VerifySchema(SerializeMessage());
        }

        #endregion

        #region Generic targeting

        /// <summary>
        /// Public counterpart of PushBehandlerKrav. It throws the same exception on a missing root
        /// and pushes without clearing the stack.
        /// </summary>
        public void TargetBehandlerKrav()
        {
            if (_behandlerkrav == null)
                throw new MandatoryTagMissingException("BehandlerKrav");

            TargetStack.Push(_behandlerkrav);
        }

        #endregion

        #region Methods working on BehandlerKrav tag
        public void CreateBehandlerKrav(string praksisType, string konto)
        {   
            // Discards the whole current tree, including any Krav and Enkeltregning entries, and
            // starts a new root holding only the two attributes.
            _behandlerkrav = new BehandlerKrav();
            _behandlerkrav.__Praksistype = praksisType;
            _behandlerkrav.__Konto = konto;
            // The stack is cleared before the new root is pushed. Otherwise older entries would
            // still point at nodes of the discarded tree.
            TargetStack.Clear();

            TargetBehandlerKrav();
        }

        public void GetBehandlerKrav(out string praksisType, out string konto)
        {
            // The values come from the BehandlerKrav returned by GetTarget, not straight from the
            // field. This is the same object unless a different root was pushed.
            BehandlerKrav tmpBehandlerKrav = GetTarget<BehandlerKrav>();

            praksisType = tmpBehandlerKrav.__Praksistype;
            konto = tmpBehandlerKrav.__Konto;
        }

        #endregion

        #region

        public void AddKrav(int antallRegninger, double sumKravSamlet, string sumKravSamletUnit)
        {
            BehandlerKrav behandlerkrav = GetTarget<BehandlerKrav>();
            // Assigns a new Krav each time, so a second call replaces the earlier totals instead
            // of adding a second Krav.
            behandlerkrav.__Krav = new Krav();
            behandlerkrav.__Krav.__AntallRegninger = antallRegninger;
            // Setting the Specified flags makes serialization write the count and amount even when
            // they are 0.
            behandlerkrav.__Krav.__AntallRegningerSpecified = true;
            behandlerkrav.__Krav.__SumKravSamlet = new MO();
            behandlerkrav.__Krav.__SumKravSamlet.__V = sumKravSamlet;
            behandlerkrav.__Krav.__SumKravSamlet.__VSpecified = true;
            // The unit is stored as given. Unlike AddBehandlingTarget, no check skips the amount
            // when the unit is empty.
            behandlerkrav.__Krav.__SumKravSamlet.__U = sumKravSamletUnit;
        }

        public void GetKrav(out int antallRegninger, out double sumKravSamlet, out string sumKravSamletUnit)
        {
            BehandlerKrav behandlerkrav = GetTarget<BehandlerKrav>();

            // Both Krav and its SumKravSamlet are required here. A tree deserialized without them
            // throws MandatoryTagMissingException instead of returning defaults.
            if (behandlerkrav.__Krav == null)
                throw new MandatoryTagMissingException("Krav");

            if (behandlerkrav.__Krav.__SumKravSamlet == null)
                throw new MandatoryTagMissingException("SumKravSamlet");

            // The count is read without checking __AntallRegningerSpecified, so an absent count
            // comes back as 0.
            antallRegninger = behandlerkrav.__Krav.__AntallRegninger;
            sumKravSamlet = behandlerkrav.__Krav.__SumKravSamlet.__V;
            sumKravSamletUnit = behandlerkrav.__Krav.__SumKravSamlet.__U;
        }

        #endregion

        #region Enkelgregning - Loop - target methods
        public bool TargetNextEnkeltregning()
        {
            // Leaves any Enkeltregning that is currently targeted, so that the
            // GetTarget<BehandlerKrav>() below finds the root again.
            StepOutIfCurrentTargetTypeOf<Enkeltregning>();

            BehandlerKrav behandlerkrav = GetTarget<BehandlerKrav>();

            IEnumerator enumerator = behandlerkrav.EnkeltregningEnumerator;

            // Moves to the next Enkeltregning in the collection and reports whether there was one.
            // A loop such as while (TargetNextEnkeltregning()) can then visit each bill in turn.
            return TargetNext(behandlerkrav.EnkeltregningCollection, ref enumerator);
        }
        #endregion

        #region Methods working on Enkeltregning
        public void AddEnkeltregningTarget(string guid, bool? kreditering, string regningNr, DateTime? datoTid, string merknad)
        {
            BehandlerKrav behandlerkrav = (BehandlerKrav)GetTarget<BehandlerKrav>();
            Enkeltregning enkltregning = new Enkeltregning();

            enkltregning.__Guid = guid;
            enkltregning.__RegningNr = regningNr;

            // A null date leaves __DatoTidSpecified false, so the element is left out when
            // serialized. The same rule applies to kreditering below.
            if (datoTid != null)
            {
                enkltregning.__DatoTid = datoTid.Value;
                enkltregning.__DatoTidSpecified = true;
            }
            enkltregning.__Merknad = merknad;

            if (kreditering != null)
            {
                enkltregning.__Kreditering = kreditering.Value;
                enkltregning.__KrediteringSpecified = true;
            }

            // The collection field is passed by ref, so InitCollection can assign it. This runs
            // before Add because a new or deserialized root may have no Enkeltregning collection
            // yet.
            CollectionHelper.InitCollection(ref behandlerkrav.__EnkeltregningCollection);

            // New bills are appended after any existing ones, so iteration order follows the order
            // of the Add calls.
            behandlerkrav.EnkeltregningCollection.Add(enkltregning);

            // The new bill becomes the current target. AddPatientTarget, AddBehandlingTarget and
            // AddBetaltEgenandel then attach to it.
            PushTarget(enkltregning);
        }

        public void GetEnkeltregning(out string guid, out bool? kreditering, out string regningNr, out DateTime? datoTid, out string merknad)
        {
            Enkeltregning enkeltregning = GetTarget<Enkeltregning>();

            guid = enkeltregning.__Guid;
            // Unset flags become null, mirroring AddEnkeltregningTarget. For example, a bill added
            // with kreditering null reads back as null, not false.
            kreditering = (enkeltregning.__KrediteringSpecified ? enkeltregning.__Kreditering : (bool?)null);
            regningNr = enkeltregning.__RegningNr;
            datoTid = (enkeltregning.__DatoTidSpecified ? enkeltregning.__DatoTid : (DateTime?)null);
            merknad = enkeltregning.__Merknad;
        }
        #endregion

        #region Targeting - Patient

        public bool TargetPatient()
        {
            Enkeltregning enkeltregning = GetTarget<Enkeltregning>();

            // Pushes this bill's Patient node and returns what PushTarget reports. The node is
            // null when no patient was added or deserialized.
            return PushTarget(enkeltregning.__Patient);
        }
        #endregion

        #region Methods working on Patient

        public void AddPatientTarget(
                    string familyName,
                    string middleName,
                    string givenName,
                    string sex,
                    string nationality,
                    string ident,
                    string identType,                    
                    string identTypeKodeverk,
                    DateTime? dateOfBirth,
                    string arbeidstagerNorge,
                    string phone
                    )
        {
            // The patient is attached to the Enkeltregning currently targeted, so
            // AddEnkeltregningTarget or TargetNextEnkeltregning must come first.
            Enkeltregning enkeltregning = GetTarget<Enkeltregning>();

            Patient patient = new Patient();
            

            patient.__FamilyName = familyName;
            patient.__MiddleName = middleName;
            patient.__GivenName = givenName;
            // Sex and nationality are stored as coded values from the code lists named in these
            // GetCS calls, not as free text.
            patient.__Sex = (CS)GetCS(MessageCode.KithCode.code_3101_Kjonn, sex);
            patient.__Nationality = (CS)GetCS(MessageCode.KithCode.code_9043_Landkoder, nationality);

            // Ident and date of birth are exclusive. With a non-empty ident the date is dropped
            // even when given, and the date is stored only when ident is null or empty.
            if (!String.IsNullOrEmpty(ident))
            {
                patient.__Ident = new XmlClasses.Ident();
                patient.__Ident.__Id = ident;
                // The code-system argument comes first in GetCV and the code second, the reverse
                // of this method's parameter order.
                patient.__Ident.__TypeId = (CV)GetCV(identTypeKodeverk, identType);
            }
            else if (dateOfBirth != null)
            {
                patient.__DateOfBirth = dateOfBirth.Value;
                patient.__DateOfBirthSpecified = true;
            }
                        
            patient.__ArbeidstagerNorge = (CS)GetCS(MessageCode.KithCode.code_1101_JaNei, arbeidstagerNorge);

            patient.__Phone = phone;

            // Assigns rather than appends, so a second call on the same bill replaces the earlier
            // patient.
            enkeltregning.__Patient = patient;

            // The patient becomes the target, which AddEEA requires.
            PushTarget(patient);
        }


        public void GetPatient
                    (
                        out string familyName,
                        out string middleName, 
                        out string givenName,
                        out string sex,
                        out string nationality,
                        out string ident,
                        out string identType,
                        out string identTypeKodeverk,
                        out DateTime? dateOfBirth,
                        out string arbeidstagerNorge,
                        out string phone
                    )
        {
            Patient patient = GetTarget<Patient>();

            familyName = patient.__FamilyName;
            middleName = patient.__MiddleName;
            givenName = patient.__GivenName;
            sex = GetCSValue(patient.__Sex);
            nationality = GetCSValue(patient.__Nationality);

            // The three branches mirror the either-or rule in AddPatientTarget. A caller gets
            // either the ident triple or a date of birth, and all four outputs are null when
            // neither is stored.
            if (patient.__Ident != null)
            {
                ident = patient.__Ident.__Id;
                identType = GetCVValue(patient.__Ident.__TypeId);
                // The code system is read back from the stored coded value, so it may be in the
                // form GetCV stored rather than the exact string passed in.
                identTypeKodeverk = GetCVKodeverk(patient.__Ident.__TypeId);
                dateOfBirth = null;
            }
            else if (patient.__DateOfBirthSpecified)
            {
                dateOfBirth = patient.__DateOfBirth;
                ident = identType = identTypeKodeverk = null;
            }
            else
            {
                dateOfBirth = null;
                ident = identType = identTypeKodeverk = null;
            }

            phone = patient.__Phone;
            arbeidstagerNorge = GetCSValue(patient.__ArbeidstagerNorge);
        }


        #endregion

        #region Targeting - Behandling
        public bool TargetBehandling()
        {
            Enkeltregning enkeltregning = GetTarget<Enkeltregning>();

            // Pushes this bill's Behandling node and returns what PushTarget reports. The node is
            // null when none is present.
            return PushTarget(enkeltregning.__Behandling);
        }

        #endregion

        #region Methods working on Behandling

        public void AddBehandlingTarget(string kodeEgenandel, string tilsagnTK, string sykdomListepunkt, DateTime? henvisningsDato, string henvisningsId, 
                                            DateTime? operasjonsDato, int? behandlingsNr, string relatertBehandler, string moderasjonskode,  string moderasjonskodeDN,
                                            string behandlingsform, string behandlingsformDN,
                                            double? egenandelHonorar, string egenandelHonorarUnit, double? refusjon, string refusjonUnit)
        {
            Enkeltregning enkeltregning = GetTarget<Enkeltregning>();

            Behandling behandling = new Behandling();

            // An empty or null code leaves KodeEgenandel out entirely.
            if (!String.IsNullOrEmpty(kodeEgenandel))
            {
                CS cs = new CS();

                cs.__V = kodeEgenandel;
                // Only B, F, G, J and Y get a display name. Any other code is stored with its
                // value alone and __DN left unset.
                switch (kodeEgenandel)
                {
                    case "B":   
                        {    
                            cs.__DN = "Barn under 12 år";
                            break;
                        }
                    case "F":
                        {    
                            cs.__DN = "Frikort";
                            break;
                        }
                    case "G":
                        {
                            cs.__DN = "HIV-infeksjon";
                            break;
                        }
                    case "J":
                        {    
                            cs.__DN = "Barn under 18 år";
                            break;
                        }
                    case "Y":
                        {
                            cs.__DN = "Yrkesskade";
                            break;
                        }
                }

                behandling.__KodeEgenandel = cs;
            }

            // TilsagnTK is coded against the yes/no code list, like ArbeidstagerNorge on the
            // patient.
            behandling.__TilsagnTK = (CS)GetCS(MessageCode.KithCode.code_1101_JaNei, tilsagnTK);
            behandling.__Sykdomslistepunkt = sykdomListepunkt;

            if (henvisningsDato != null)
            {
                behandling.__HenvisningsDato = henvisningsDato.Value;
                behandling.__HenvisningsDatoSpecified = true;
            }

            behandling.__HenvisningsId = henvisningsId;

            if (operasjonsDato != null)
            {
                behandling.__OperasjonsDato = operasjonsDato.Value;
                behandling.__OperasjonsDatoSpecified = true;
            }

            // The number is marked Specified only when given. GetBehandling then reports null
            // rather than 0 for an absent number.
            if (behandlingsNr != null)
            {
                behandling.__BehandlingsNr = behandlingsNr.Value;
                behandling.__BehandlingsNrSpecified = true;
            }

            behandling.__RelatertBehandler = relatertBehandler;

            // Moderasjonskode and Behandlingsform are written only when the code is non-empty. The
            // display name is copied as given and may be null.
            if (!String.IsNullOrEmpty(moderasjonskode))
            {
                behandling.__Moderasjonskode = new CS();
                behandling.__Moderasjonskode.__V = moderasjonskode;
                behandling.__Moderasjonskode.__DN = moderasjonskodeDN;
            }
            if (!String.IsNullOrEmpty(behandlingsform))
            {
                behandling.__Behandlingsform = new CS();
                behandling.__Behandlingsform.__V = behandlingsform;
                behandling.__Behandlingsform.__DN = behandlingsformDN;
            }

            // SumKrav is always created, even when both amounts below are left out.
            behandling.__SumKrav = new SumKrav();

            // An amount needs both a value and a non-empty unit. For example, egenandelHonorar
            // 150.0 with unit null stores no EgenandelHonorar at all.
            if (egenandelHonorar != null && !String.IsNullOrEmpty(egenandelHonorarUnit))
            {
                behandling.__SumKrav.__EgenandelHonorar = new MO();
                behandling.__SumKrav.__EgenandelHonorar.__V = egenandelHonorar.Value;
                behandling.__SumKrav.__EgenandelHonorar.__VSpecified = true;
                behandling.__SumKrav.__EgenandelHonorar.__U = egenandelHonorarUnit;
            }

            if (refusjon != null && !String.IsNullOrEmpty(refusjonUnit))
            {
                behandling.__SumKrav.__Refusjon = new MO();
                behandling.__SumKrav.__Refusjon.__V = refusjon.Value;
                behandling.__SumKrav.__Refusjon.__VSpecified = true;
                behandling.__SumKrav.__Refusjon.__U = refusjonUnit;
            }

            // Replaces any earlier Behandling on this bill.
            enkeltregning.__Behandling = behandling;

            // Making the treatment the target lets AddDiagnose, AddTakst and AddTann attach to it.
            PushTarget(behandling);
        }


        public void GetBehandling(
                                  out string kodeEgenandel, out string tilsagnTK, out string sykdomListepunkt,
                                  out DateTime? henvisningsDato, out string henvisningsId, out DateTime? operasjonsDato,
                                  out int? behandlingsNr, out string relatertBehandler, out string moderasjonskode, out string moderasjonskodeDN,
                                  out string behandlingsform, out string behandlingsformDN,
                                  out double? egenandelHonorar,
                                  out string egenandelHonorarUnit, out double refusjon, out string refusjonUnit)
        {
            Behandling behandling = GetTarget<Behandling>();

            // SumKrav and its Refusjon are required. If either is missing, this throws
            // MandatoryTagMissingException before any output is assigned.
            if (behandling.__SumKrav == null)
                throw new MandatoryTagMissingException("SumKrav");

            if (behandling.__SumKrav.__Refusjon == null)
                throw new MandatoryTagMissingException("SumKrav/Refusjon");

            kodeEgenandel = GetCSValue(behandling.__KodeEgenandel);
            tilsagnTK = GetCSValue(behandling.__TilsagnTK);
            sykdomListepunkt = behandling.__Sykdomslistepunkt;
            henvisningsDato = (behandling.__HenvisningsDatoSpecified ? behandling.__HenvisningsDato : (DateTime?)null);
            henvisningsId = behandling.__HenvisningsId;
            operasjonsDato = (behandling.__OperasjonsDatoSpecified ? behandling.__OperasjonsDato : (DateTime?)null);
            // When no treatment number was stored, this reports null, so callers can tell 0 from
            // absent.
            behandlingsNr = (behandling.__BehandlingsNrSpecified ? behandling.__BehandlingsNr : (int?)null);
            relatertBehandler = behandling.__RelatertBehandler;

            // Both parts of each optional code come back null when the element is absent, so a
            // caller never gets a display name without a code.
            moderasjonskode = (behandling.__Moderasjonskode != null ? GetCSValue(behandling.__Moderasjonskode) : null);
            moderasjonskodeDN = (behandling.__Moderasjonskode != null ? GetCSDn(behandling.__Moderasjonskode) : null);

            behandlingsform = (behandling.__Behandlingsform != null ? GetCSValue(behandling.__Behandlingsform) : null);
            behandlingsformDN = (behandling.__Behandlingsform != null ? GetCSDn(behandling.__Behandlingsform) : null);

            // EgenandelHonorar is optional and reads back as null. Refusjon has already been
            // checked, so it comes back as a plain double.
            egenandelHonorar = (behandling.__SumKrav.__EgenandelHonorar == null ? (double?)null : behandling.__SumKrav.__EgenandelHonorar.__V);
            egenandelHonorarUnit = (behandling.__SumKrav.__EgenandelHonorar != null ? behandling.__SumKrav.__EgenandelHonorar.__U : null);

            refusjon = behandling.__SumKrav.__Refusjon.__V;
            refusjonUnit = behandling.__SumKrav.__Refusjon.__U;
        }

        #endregion

        #region Add diagnose

        /// <summary>
        /// Adds a diagnosis without a name
        /// </summary>
        /// <param name="diagnose"></param>
        /// <param name="diagnoseKodeverk"></param>
        public void AddDiagnose(string diagnose, string diagnoseKodeverk)
        {
            // Diagnoses attach to the targeted Behandling. This overload lets GetCV build the
            // coded value from the code system and code.
            Behandling behandling = (Behandling)GetTarget<Behandling>();
            CV cv = (CV)GetCV(diagnoseKodeverk, diagnose);

            CollectionHelper.InitCollection(ref behandling.__DiagnoseCollection);

            behandling.__DiagnoseCollection.Add(cv);
        }

        /// <summary>
        /// Adds a diagnosis with the specified name
        /// </summary>
        /// <param name="diagnose"></param>
        /// <param name="diagnoseDN"></param>
        /// <param name="diagnoseKodeverk"></param>
        public void AddDiagnose(string diagnose, string diagnoseDN, string diagnoseKodeverk)
        {
            Behandling behandling = (Behandling)GetTarget<Behandling>();
            CV cv = new CV();

            // The code system is stored as the full OID that MessageCode.GetFullOID returns, and
            // the code is upper-cased. For example, "j06" is stored as "J06".
            cv.__S = MessageCode.GetFullOID(diagnoseKodeverk);
            // diagnose must not be null, because ToUpper is called on it.
            cv.__V = diagnose.ToUpper();
            cv.__DN = diagnoseDN;

            CollectionHelper.InitCollection(ref behandling.__DiagnoseCollection);

            // Appends. Calling this repeatedly builds a list of diagnoses in call order.
            behandling.__DiagnoseCollection.Add(cv);
        }

        public void AddHenvisningsDiagnose(string henvisningsDiagnose, string diagnoseKodeverk)
        {
            Behandling behandling = (Behandling)GetTarget<Behandling>();
            // Referral diagnoses go to their own collection, separate from the diagnoses added by
            // AddDiagnose.
            CV cv = (CV)GetCV(diagnoseKodeverk, henvisningsDiagnose);

            CollectionHelper.InitCollection(ref behandling.__HenvisningsDiagnoseCollection);

            behandling.__HenvisningsDiagnoseCollection.Add(cv);
        }

        public bool GetNextDiagnose(
                                out string diagnose,
                                out string diagnoseKodeverk
                             )
        {
            Behandling behandling = GetTarget<Behandling>();

            IEnumerator enumerator = behandling.DiagnoseEnumerator;

            // Returns the next diagnosis from the collection, or null when there are no more. That
            // null drives the false return below.
            CV cv = GetNext<CV>(behandling.DiagnoseCollection, ref enumerator);

            if (cv == null)
            {
                diagnose = null;
                diagnoseKodeverk = null;

                return false;
            }

            diagnose = cv.__V;
            // The code system is returned as stored in __S. For the three-argument AddDiagnose
            // this is the full OID, not the string the caller passed.
            diagnoseKodeverk = cv.__S;
            return true;
        }


        public bool GetNextHenvisningsDiagnose(
                                out string henvisningsDiagnose,
                                out string diagnoseKodeverk
                             )
        {
            Behandling behandling = GetTarget<Behandling>();

            IEnumerator enumerator = behandling.HenvisningsDiagnoseEnumerator;

            // Same iteration pattern as GetNextDiagnose, but over the referral-diagnosis
            // collection.
            CV cv = GetNext<CV>(behandling.HenvisningsDiagnoseCollection, ref enumerator);

            if (cv == null)
            {
                henvisningsDiagnose = null;
                diagnoseKodeverk = null;

                return false;
            }

            henvisningsDiagnose = cv.__V;
            diagnoseKodeverk = cv.__S;
            return true;
        }

        #endregion

        #region Add betalt egenandel

        public void AddBetaltEgenandel(bool korrigering, bool erBetalt)
        {
            // BetaltEgenandel belongs to the targeted Enkeltregning. A second call replaces the
            // earlier one.
            Enkeltregning target = GetTarget<Enkeltregning>();
            BetaltEgenandel betaltegenandel = new BetaltEgenandel();
            betaltegenandel.__korrigering = korrigering;
            // Both flags are marked Specified, so false values are still written when the message
            // is serialized.
            betaltegenandel.__korrigeringSpecified = true;
            betaltegenandel.__erBetalt = erBetalt;
            betaltegenandel.__erBetaltSpecified = true;
            target.__BetaltEgenandel = betaltegenandel;
        }

        public bool GetBetaltEgenandel(out bool korrigering, out bool erBetalt)
        {
            Enkeltregning target = GetTarget<Enkeltregning>();
            BetaltEgenandel betaltegenandel = target.__BetaltEgenandel;
            // A missing element gives false for both outputs and a false return. Callers must
            // check the return value to tell "absent" from "not paid".
            if (betaltegenandel == null)
            {
                korrigering = false;
                erBetalt = false;
                return false;
            }
            // The values are read without checking their Specified flags. A deserialized element
            // lacking either attribute yields false for it.
            korrigering = betaltegenandel.__korrigering;
            erBetalt = betaltegenandel.__erBetalt;
            return true;
        }

        #endregion

        #region EEA support

        public void AddEEA(
                            string eeaDok,
                            string eeaDokDN,
                            string eeaCardId,
                            string eeaId,
                            string eeaTrygdekontorNavn,
                            string eeaTrygdekontorNr,
                            DateTime? eeaGyldighetFra,
                            DateTime? eeaGyldighet)
        {
            // EEA data hangs off the targeted Patient, so AddPatientTarget or TargetPatient must
            // come first. A later call replaces the earlier EEA.
            Patient target = GetTarget<Patient>();
            EEA eea = new EEA();

            eea.__EEADok = eeaDok;
            eea.__EEACardId = eeaCardId;
            eea.__EEAId = eeaId;
            eea.__EEATrygdekontorNavn = eeaTrygdekontorNavn;
            eea.__EEATrygdekontorNr = eeaTrygdekontorNr;

            // Each validity date is marked Specified only when supplied, and reads back as null
            // otherwise.
            if (eeaGyldighetFra != null)
            {
                eea.__EEAGyldighetFra = eeaGyldighetFra.Value;
                eea.__EEAGyldighetFraSpecified = true;
            }

            if (eeaGyldighet != null)
            {
                eea.__EEAGyldighet = eeaGyldighet.Value;
                eea.__EEAGyldighetSpecified = true;
            }

            target.__EEA = eea;
        }

        public bool GetEEA(
                            out string eeaDOK,
                            out string eeaDOKDN,
                            out string eeaCardId,
                            out string eeaId,
                            out string eeaTrygdekontorNavn,
                            out string eeaTrygdekontorNr,
                            out DateTime? eeaGyldighetFra,
                            out DateTime? eeaGyldighet
                            
            )
        {
            Patient target = GetTarget<Patient>();

            EEA eea = target.__EEA;
            // With no EEA element every output is null and the method returns false.
            if (eea == null)
            {
                eeaDOK = null;
                eeaDOKDN = null;
                eeaCardId = null;
                eeaId = null;
                eeaTrygdekontorNavn = null;
                eeaTrygdekontorNr = null;
                eeaGyldighetFra = null;
                eeaGyldighet = null;
                return false;
            }
            eeaDOK = eea.__EEADok;
            // The display name is always reported as null, since the EEA node holds only the
            // document code.
            eeaDOKDN = null;
            eeaCardId = eea.__EEACardId;
            eeaId = eea.__EEAId;
            eeaTrygdekontorNavn = eea.__EEATrygdekontorNavn;
            eeaTrygdekontorNr = eea.__EEATrygdekontorNr;
            // Dates without their Specified flag come back null, mirroring AddEEA.
            eeaGyldighetFra = (eea.__EEAGyldighetFraSpecified ? eea.__EEAGyldighetFra : (DateTime?)null);
            eeaGyldighet = (eea.__EEAGyldighetSpecified ? eea.__EEAGyldighet : (DateTime?)null);

            return true;
        }

        #endregion
        
        #region Methods working on Takst

        public void AddTakst(double verdi, string verdiUnit, string kode, int antall)
        {
            // Fee codes attach to the targeted Behandling.
            Behandling target = GetTarget <Behandling>();
            Takst takst = new Takst();
            takst.__Verdi = new MO();
            takst.__Verdi.__V = verdi;
            takst.__Verdi.__VSpecified = true;
            takst.__Verdi.__U = verdiUnit;
            takst.__Kode = kode;
            takst.__Antall = antall;
            // Antall is always marked Specified, so a count of 0 is still written.
            takst.__AntallSpecified = true;

            CollectionHelper.InitCollection(ref target.__TakstCollection);

            // Appends, so a Behandling can carry several Takst entries in call order.
            target.__TakstCollection.Add(takst);
        }

        public bool GetNextTakst(out double verdi, out string verdiUnit, out string kode, out int antall)
        {
            Behandling target = GetTarget<Behandling>();

            IEnumerator enumerator = target.TakstEnumerator;

            // Returns the next Takst, or null when the collection is exhausted.
            Takst takst = GetNext<Takst>(target.TakstCollection, ref enumerator);

            if (takst == null)
            {
                // At the end of the list the outputs are zeroed or nulled and false is returned,
                // ending a caller's while loop.
                verdi = 0.0d;
                verdiUnit = null;
                kode = null;
                antall = 0;
                return false;
            }

            // A deserialized Takst without Verdi throws MandatoryTagMissingException instead of
            // returning 0.
            if (takst.__Verdi == null)
                throw new MandatoryTagMissingException("Verdi");

            verdi = takst.__Verdi.__V;
            verdiUnit = takst.__Verdi.__U;
            kode = takst.__Kode;
            antall = takst.__Antall;

            return true;
        }
        #endregion

        #region Methods working on Tann
        public void AddTann(string tann, string tannDN)
        {
            Behandling target = GetTarget<Behandling>();

            XmlClasses.CS cs = new XmlClasses.CS();
            cs.__V = tann;
            cs.__DN = tannDN;

            // The tooth collection is created on first use, so the first AddTann on a new
            // Behandling does not add to a null collection.
            if (target.__TannCollection == null)
                target.__TannCollection = new XmlClasses.CSCollection();

            // Appends each tooth as a code with its display name, in call order.
            target.__TannCollection.Add(cs);
        }

        public bool GetNextTann(out string tann, out string tannDN)
        { 
            Behandling target = GetTarget<Behandling>();

            IEnumerator enumerator = target.TannEnumerator;

            // Iterates the tooth list the same way GetNextTakst iterates fee codes. A null return
            // marks the end.
            CS cs = GetNext<CS>(target.TannCollection, ref enumerator);

            if (cs == null)
            {
                tann = null;
                tannDN = null;
                return false;
            }

            // Both parts are returned as stored. The display name may be null if none was given.
            tann = cs.__V;
            tannDN = cs.__DN;

            return true;
        }
        #endregion
        
	}
}
