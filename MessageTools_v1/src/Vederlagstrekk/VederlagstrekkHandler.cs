/*
 * Builds and reads one InnrapporteringTrekk message on top of the MessageHandler base, either
 * starting empty or deserializing it from a stream. The root object is kept in
 * _innrapporteringTrekk and is also pushed onto the base class's TargetStack. The Add, Get and
 * Target methods reach the element they work on through GetTarget and PushTarget.
 * AddIdentifiseringTarget, AddKreditorTarget and the Target methods push a child element, so later
 * calls such as AddDebitorId or AddOrgNr, which fetch that child type, can find it. The overrides
 * give the base class the schema, namespace, XSLT name and schema location.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MessageCodes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk
{
	/// <summary>
	/// This class handles "VederlagstrekkMessage"
	/// </summary>
	public class VederlagstrekkHandler : MessageHandler, IVederlagstrekkHandler
	{
		#region Constructors
		/// <summary>
		/// Constructor that creates a new empty message
		/// </summary>
		public VederlagstrekkHandler() : base()
		{
            // Starts from an empty root so the Add methods have something to fill in; it must
            // exist before the push, since PushInnrapporteringTrekk throws on null.
            _innrapporteringTrekk = new InnrapporteringTrekk();
			PushInnrapporteringTrekk();
		}

		/// <summary>
		/// Constructor that creates a message readed from the content of a stream
		/// </summary>
		public VederlagstrekkHandler(System.IO.Stream xmlStream, bool verifySchema)
			: base()
		{
			// The verifySchema flag is passed on to the base deserializer; if the result is null,
			// the push below throws MandatoryTagMissingException naming the root element.
			_innrapporteringTrekk = DeserializeMessage<InnrapporteringTrekk>(xmlStream, verifySchema);
			PushInnrapporteringTrekk();
		}

		/// <summary>
		/// Returns a fresh list with a single pair binding the prefix kith to the Kith standards
		/// namespace; the base class receives it through this override.
		/// </summary>
		protected override System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> ExtraNamespaces()
		{
			System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> nsList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
			nsList.Add(new System.Collections.Generic.KeyValuePair<string, string>("kith", "http://www.kith.no/xmlstds"));
			return nsList;
		}

		#endregion

		#region Root node pusher

		/// <summary>
		/// Both constructors and CreateInnrapporteringTrekk make the root the current target
		/// through here, and a null root is reported as a missing mandatory InnrapporteringTrekk
		/// tag.
		/// </summary>
		protected InnrapporteringTrekk PushInnrapporteringTrekk()
		{
			if (_innrapporteringTrekk == null) throw new MandatoryTagMissingException("InnrapporteringTrekk");
			TargetStack.Push(_innrapporteringTrekk);
			return _innrapporteringTrekk;
		}

		#endregion
        /// <summary>
        /// Root of the message being built or read; CreateInnrapporteringTrekk replaces it
        /// wholesale, and RootNode hands it to the base class.
        /// </summary>
        private InnrapporteringTrekk _innrapporteringTrekk;


		#region MessageHandler base functions

		protected override object RootNode
		{
			get
			{
				return _innrapporteringTrekk;
			}
		}

		/// <summary>
		/// Built anew on every access, with XmlResourceResolver set before the schema is added so
		/// that references inside the schema are resolved through that resolver.
		/// </summary>
		protected override System.Xml.Schema.XmlSchemaSet SchemaSet
		{
			get
			{
				System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
				schemaSet.XmlResolver = new XmlResourceResolver();
				schemaSet.Add(Namespaces.Vederlagstrekk_2009_12_16.schema);
				return schemaSet;
			}
		}

		protected override string SerializeToNamespace
		{
			get { return "http://www.kith.no/xmlstds/nav/innrapporteringtrekk/2010-02-04"; }
		}

        protected override string XsltResourceName()
        {
            return "InnrapporteringTrekk2html.xsl";
        }

        protected override string SchemaLocation
        {
            get { return "InnrapporteringTrekk-2010-02-04.xsd"; }
        }

		public MessageType MessageType
		{
			get { return MessageType.VEDERLAGSTREKK; }
		}

		public MessageVersion MessageVersion
		{
			get { return MessageVersion.v10; }
		}

		/// <summary>
		/// Serializes the current object tree and checks that output against SchemaSet, so it tests
		/// exactly what would be written, including everything added through the methods below.
		/// </summary>
		public void Validate()
		{
			this.VerifySchema(SerializeMessage());
		}

		#endregion	

		#region IVederlagstrekkHandler Members

		public void TargetInnrapporteringTrekk()
		{
			PushInnrapporteringTrekk();
		}

		/// <summary>
		/// Starts a new message: the old root and everything under it are dropped and Aksjonskode
		/// is coded against list 8121. The stack is cleared before the new root is pushed, so no
		/// target from the previous message stays reachable.
		/// </summary>
		public void CreateInnrapporteringTrekk(string aksjonskodeValue)
		{
			_innrapporteringTrekk = new InnrapporteringTrekk();

			_innrapporteringTrekk.__Aksjonskode =
				GetCS(MessageCode.KithCode.code_8121_Aksjonskode, aksjonskodeValue);

			TargetStack.Clear();
			TargetInnrapporteringTrekk();
		}

		/// <summary>
		/// Needs the root to be reachable through GetTarget; the action code comes back as the
		/// value GetCSValue reads from the CS element.
		/// </summary>
		public void GetInnrapporteringTrekk(out string aksjonskodeValue)
		{
			InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();

			aksjonskodeValue = GetCSValue(_InnrapporteringTrekk.__Aksjonskode);
		}

		/// <summary>
		/// Replaces any existing Identifisering, so a DebitorId set earlier is lost, then pushes
		/// the new one so AddDebitorId and GetIdentifisering can find it.
		/// </summary>
		public void AddIdentifiseringTarget(string kreditorTrekkId, string navTrekkId)
		{            
			InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
			Identifisering _identifisering = new Identifisering();

            _identifisering.__KreditorTrekkId = kreditorTrekkId;
			_identifisering.__NavTrekkId = navTrekkId;

            _InnrapporteringTrekk.__Identifisering = _identifisering;
            PushTarget(_identifisering);
		}

        public void GetIdentifisering(out string kreditorTrekkId, out string navTrekkId)
        {
            Identifisering _identifisering = GetTarget<Identifisering>();

            kreditorTrekkId = _identifisering.__KreditorTrekkId;
            navTrekkId = _identifisering.__NavTrekkId;
        }

        /// <summary>
        /// Re-enters the Identifisering already on the root, for example after reading a message,
        /// so AddDebitorId or GetDebitorId can work on it.
        /// </summary>
        public void TargetIdentifisering()
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            PushTarget(_InnrapporteringTrekk.__Identifisering);
        }
        public void AddDebitorId(string id, string idType, string idKodeverk)
        {
            Identifisering _identifisering = GetTarget<Identifisering>();

            Ident _debitorId = new Ident();
            _debitorId.Id = id;
            // GetCV takes the code system first and the value second, the reverse of this method's
            // parameter order.
            _debitorId.TypeId = GetCV(idKodeverk, idType);
            _identifisering.__DebitorId = _debitorId;
        }

        /// <summary>
        /// A missing DebitorId is reported by setting all three outputs to null, not by a return
        /// value as in GetOrgNr.
        /// </summary>
        public void GetDebitorId(out string id, out string idType, out string idKodeverk)
        {
            Identifisering _identifisering = GetTarget<Identifisering>();
            Ident _debitorId = _identifisering.__DebitorId;
            if(_debitorId != null)
            {
                id = _debitorId.Id;
                idType = GetCVValue(_debitorId.TypeId);
                idKodeverk = GetCVKodeverk(_debitorId.TypeId);
            }
            else
            {
                id = null;
                idType = null;
                idKodeverk = null;
            }
        }

        /// <summary>
        /// Writes a single Trekk and replaces any earlier one. The two codes go through lists 8123
        /// and 8122, and GetMO pairs each amount with its unit. A null gyldigTomDato leaves the
        /// specified flag false, so no GyldigTomDato element is written.
        /// </summary>
        public void AddTrekk(string kodeTrekktypeValue, string kodeTrekkAlternativValue, decimal? satsValue, string satsUnit, decimal? saldoValue, string saldoUnit, DateTime? gyldigTomDato)
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            Trekk _trekk = new Trekk();
            _trekk.__KodeTrekktype = GetCS(MessageCode.KithCode.code_8123_KodeTrekktype, kodeTrekktypeValue);
            _trekk.__KodeTrekkAlternativ = GetCS(MessageCode.KithCode.code_8122_KodeTrekkAlternativ, kodeTrekkAlternativValue);
            _trekk.__Sats = GetMO(satsValue, satsUnit);
            _trekk.__Saldo = GetMO(saldoValue, saldoUnit);
            if (gyldigTomDato != null)
            {
                // Set through the property rather than the field because the property also raises
                // __GyldigTomDatoSpecified.
                _trekk.GyldigTomDato = gyldigTomDato.Value;
            }

            _InnrapporteringTrekk.__Trekk = _trekk;

        }

        /// <summary>
        /// Returns false when the root has no Trekk. All outputs are assigned first because C#
        /// requires every out parameter to be set before the early return.
        /// </summary>
        public bool GetTrekk(out string kodeTrekktypeValue, out string kodeTrekkAlternativValue, out decimal? satsValue, out string satsUnit, out decimal? saldoValue, out string saldoUnit, out DateTime? gyldigTomDato)
        {
            kodeTrekktypeValue = null;
            kodeTrekkAlternativValue = null;
            satsValue = null;
            satsUnit = null;
            saldoValue = null;
            saldoUnit = null;
            gyldigTomDato = null;

            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            Trekk _trekk = _InnrapporteringTrekk.__Trekk;
            if(_trekk == null) return false;

            kodeTrekktypeValue = GetCSValue(_trekk.__KodeTrekktype);
            kodeTrekkAlternativValue = GetCSValue(_trekk.__KodeTrekkAlternativ);
            satsValue = GetMOValue(_trekk.__Sats);
            satsUnit = GetMOUnit(_trekk.__Sats);
            saldoValue = GetMOValue(_trekk.__Saldo);
            saldoUnit = GetMOUnit(_trekk.__Saldo);

            // The flag, not the date, decides presence: without it the field holds its default
            // DateTime.MinValue, and this check keeps that value from being returned.
            if (_trekk.__GyldigTomDatoSpecified)
            {
                gyldigTomDato = _trekk.__GyldigTomDato;
            }

            return true;
        }

        /// <summary>
        /// The start date is always marked as specified and the end date only when one is given, so
        /// an open-ended period is written without PeriodeTomDato.
        /// </summary>
        public void AddPeriode(DateTime periodeFomDato, DateTime? periodeTomDato)
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            Periode _Periode = new Periode();
            _Periode.__PeriodeFomDatoSpecified = true;
            _Periode.__PeriodeFomDato = periodeFomDato;
            if (periodeTomDato.HasValue)
            {
                _Periode.__PeriodeTomDatoSpecified = true;
                _Periode.__PeriodeTomDato = periodeTomDato.Value;
            }
            else
            {
                _Periode.__PeriodeTomDatoSpecified = false;
            }
            _InnrapporteringTrekk.__Periode = _Periode;
        }

        /// <summary>
        /// Expects a Periode on the root. The start date is returned as stored; the end date comes
        /// back as null whenever its specified flag is false.
        /// </summary>
        public void GetPeriode(out DateTime periodeFomDato, out DateTime? periodeTomDato)
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            Periode _Periode = _InnrapporteringTrekk.__Periode;
            periodeFomDato = _Periode.__PeriodeFomDato;
            if (_Periode.__PeriodeTomDatoSpecified)
            {
                periodeTomDato = _Periode.__PeriodeTomDato;
            }
            else
            {
                periodeTomDato = null;
            }
        }
        /// <summary>
        /// Replaces any existing Kreditor together with its OrgNr and Adresse, then pushes it so
        /// AddOrgNr and GetKreditor can reach it.
        /// </summary>
        public void AddKreditorTarget(string TSSId, string navn, string ref_, string kontonr, string kid)
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            Kreditor _kreditor = new Kreditor();

            _kreditor.__TSSId = TSSId;
            _kreditor.__Navn = navn;
            _kreditor.__Ref = ref_;
            _kreditor.__Kontonr = kontonr;
            _kreditor.__KID = kid;

            _InnrapporteringTrekk.__Kreditor = _kreditor;
            PushTarget(_kreditor);
        }

        public void GetKreditor(out string TSSId, out string navn, out string ref_, out string kontonr, out string kid)
        {
            Kreditor _kreditor = GetTarget<Kreditor>();

            TSSId = _kreditor.__TSSId;
            navn = _kreditor.__Navn;
            ref_ = _kreditor.__Ref;
            kontonr = _kreditor.__Kontonr;
            kid = _kreditor.__KID;
        }

        /// <summary>
        /// Re-enters the Kreditor already on the root so its OrgNr can be read or set.
        /// </summary>
        public void TargetKreditor()
        {
            InnrapporteringTrekk _InnrapporteringTrekk = GetTarget<InnrapporteringTrekk>();
            PushTarget(_InnrapporteringTrekk.__Kreditor);
        }

        /// <summary>
        /// Same coding as AddDebitorId, with the code system passed to GetCV first and then the
        /// type value; any earlier OrgNr is overwritten.
        /// </summary>
        public void AddOrgNr(string id, string idType, string idKodeverk)
        {
            Kreditor _kreditor = GetTarget<Kreditor>();
            Ident _orgNr = new Ident();
            _orgNr.Id = id;
            _orgNr.TypeId = GetCV(idKodeverk, idType);
            _kreditor.__OrgNr = _orgNr;

        }

        /// <summary>
        /// Returns true and fills all three values when an OrgNr exists; otherwise it sets them to
        /// null and returns false.
        /// </summary>
        public bool GetOrgNr(out string id, out string idType, out string idKodeverk)
        {
            Kreditor _kreditor = GetTarget<Kreditor>();
            Ident _orgNr = _kreditor.__OrgNr;
            if(_orgNr != null)
            {
                id = _orgNr.Id;
                idType = GetCVValue(_orgNr.TypeId);
                idKodeverk = GetCVKodeverk(_orgNr.TypeId);
                return true;
            }
            id = null;
            idType = null;
            idKodeverk = null;
            return false;
        }
        #endregion
    }
}
