/*
 * Wraps one Sysvak search response, a SokResponse root holding a list of Vaksinand persons that
 * may each have an address, and lets callers build or read it through the base class's
 * TargetStack. A message is either started empty and filled with the Add...Target methods, or
 * deserialized from a stream (optionally checked against SchemaSet) with the root pushed as the
 * first target. Add and Target methods push the element they create or reach, and the Get methods
 * read from what the base returns for that type, so a Target or Add call for a level must come
 * before the matching Get. Person codes go through the base's GetCS/GetCV helpers, while the
 * register status code is built here by hand.
 */
using System;
using System.IO;
using System.Xml;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokResponse
{
    public class SysvakSokResponseHandler : SysvakHandlerBase, ISysvakSokResponse
    {
        /// <summary>
        /// Root element; readonly, so every push and RootNode refer to the same object for the
        /// handler's whole life.
        /// </summary>
        private readonly XmlClasses.SokResponse _SokResponse;

        #region constructors
        /// <summary>
        /// Starts an empty response with nothing pushed yet, so call TargetSokResponse or
        /// AddVaksinandTarget (which pushes the root itself) before adding persons.
        /// </summary>
        public SysvakSokResponseHandler()
        {
            _SokResponse = new XmlClasses.SokResponse();
        }

        /// <summary>
        /// Deserializes the root, with a schema check only when verifySchema is true, and pushes it
        /// so TargetNextVaksinand can be called at once; if no root comes back, PushSokResponse
        /// throws MandatoryTagMissingException.
        /// </summary>
        public SysvakSokResponseHandler(Stream xmlStream, bool verifySchema)
        {
            _SokResponse = DeserializeMessage<XmlClasses.SokResponse>(xmlStream, verifySchema);
            PushSokResponse();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Copies the whole buffer of stream into filename, overwriting any existing file;
        /// MemoryStream.WriteTo ignores Position, so a stream left at its end after writing is
        /// still copied in full.
        /// </summary>
        public void WriteToFile(MemoryStream stream, string filename)
        {
            using (FileStream fStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                stream.WriteTo(fStream);
                fStream.Flush();
            }
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Pushes the root on top of whatever is already on the stack, without clearing it, and
        /// returns it; it throws when the root is missing and is the first step of adding and
        /// iterating persons.
        /// </summary>
        protected XmlClasses.SokResponse PushSokResponse()
        {
            if (null == _SokResponse)
            {
                throw new Exceptions.MandatoryTagMissingException("SokResponse");
            }
            TargetStack.Push(_SokResponse);
            return _SokResponse;
        }
        #endregion

        #region abstract overrides
        protected override object RootNode
        {
            get { return _SokResponse; }
        }
        /// <summary>
        /// Builds a fresh set on each read; the resolver is set before Add so that includes and
        /// imports referenced by the schema are resolved through it.
        /// </summary>
        protected override System.Xml.Schema.XmlSchemaSet SchemaSet
        {
            get
            {

                System.Xml.Schema.XmlSchemaSet schemaSet = new System.Xml.Schema.XmlSchemaSet();
                schemaSet.XmlResolver = new Tools.XmlResourceResolver();
                schemaSet.Add(Namespaces.SysvakSokResponse_v10_2008_01_01.schema);
                return schemaSet;
            }
        }
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/sysvak/sokresponse/2008-01-01"; }
        }

        /// <summary>
        /// No XSLT resource is given for this message type, so null is returned.
        /// </summary>
        protected override string XsltResourceName()
        {
        	return null;
        }
        protected override string SchemaLocation
        {
            get { return "SokResponse.xsd"; }
        }
        public override MessageType MessageType
        {
            get { return MessageType.SYSVAKSOKRESPONSE; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v10; }
        }

        #endregion

        #region ISysvakSokResponse Members

        /// <summary>
        /// Resets navigation to the root; clearing first drops any person or address targets left
        /// over from earlier calls.
        /// </summary>
        public void TargetSokResponse()
        {
            TargetStack.Clear();
            if (null == _SokResponse)
            {
                throw new Exceptions.MandatoryTagMissingException("SokResponse");
            }
            TargetStack.Push(_SokResponse);
        }

        /// <summary>
        /// Creates a person under the root and leaves it pushed for AddAdresseTarget. kjonn is
        /// looked up in code list 3101 via GetCS, the id type is built by GetCV with the code
        /// system passed first (idKodeverk, idType), and the register status is stored as given:
        /// registerstatus as display text (DN) and registerstatusKode as code (V), with no
        /// code-list lookup.
        /// </summary>
        public void AddVaksinandTarget(string id, string idType, string idKodeverk, DateTime fodselsdato, string kjonn, string fornavn, string mellomnavn, string etternavn, string registerstatus, string registerstatusKode)
        {
            XmlClasses.SokResponse sokresponse = PushSokResponse();
            Vaksinand valcinand = new Vaksinand();
            valcinand.Fodselsdato = fodselsdato;
            valcinand.__Kjonn = GetCS(MessageCodes.MessageCode.KithCode.code_3101_Kjonn, kjonn);
            Ident ident = new Ident();
            ident.Id = id;
            ident.TypeId = GetCV(idKodeverk, idType);
            valcinand.__Ident = ident;
            valcinand.__Fornavn = fornavn;
            valcinand.__Mellomnavn = mellomnavn;
            valcinand.__Etternavn = etternavn;

            CS registerstausCS = new CS();
            registerstausCS.__DN = registerstatus;
            registerstausCS.__V = registerstatusKode;

            valcinand.__RegisterstatusIFolkeregisteret = registerstausCS;

            sokresponse.VaksinandCollection.Add(valcinand);
            TargetStack.Push(valcinand);
        }
        /// <summary>
        /// Reverses AddVaksinandTarget for the person GetTarget&lt;Vaksinand&gt; returns: kjonn
        /// comes back through GetCSValue, and the id type and code system through GetCVValue and
        /// GetCVKodeverk; a missing Ident gives null for all three id outputs.
        /// </summary>
        public void GetVaksinand(out string id, out string idType, out string idKodeverk, out DateTime fodselsdato, out string kjonn, out string fornavn, out string mellomnavn, out string etternavn, out string registerstatus, out string registerstatusKode)
        {
            Vaksinand vaksinand = GetTarget<Vaksinand>();
            fodselsdato = vaksinand.Fodselsdato;
            kjonn = GetCSValue(vaksinand.__Kjonn);
            Ident ident = vaksinand.__Ident;
            if (null != ident)
            {
                id = ident.Id;
                idType = GetCVValue(ident.TypeId);
                idKodeverk = GetCVKodeverk(ident.TypeId);
            }
            else
            {
                id = null;
                idType = null;
                idKodeverk = null;
            }
            fornavn = vaksinand.__Fornavn;
            mellomnavn = vaksinand.__Mellomnavn;
            etternavn = vaksinand.__Etternavn;
            // Like Ident, the register status fields come back null when the element is absent.
            if (null != vaksinand.__RegisterstatusIFolkeregisteret)
            {
                registerstatusKode = vaksinand.__RegisterstatusIFolkeregisteret.__V;
                registerstatus = vaksinand.__RegisterstatusIFolkeregisteret.__DN;
            }
            else
            {
                registerstatusKode = null;
                registerstatus = null;
            }
        }

        /// <summary>
        /// Moves to the next person using the enumerator kept on the root. Returns false when
        /// the collection is absent or once GetNext yields null.
        /// </summary>
        public bool TargetNextVaksinand()
        {
            XmlClasses.SokResponse sokresponse = PushSokResponse();
            // An absent collection, with no persons parsed or added, ends iteration at once
            // instead of handing null to GetNext.
            if (null == sokresponse.__VaksinandCollection) return false;
            System.Collections.IEnumerator enumerator = sokresponse.VaksinandCollectionEnum;
            Vaksinand vaksinand = GetNext<Vaksinand>(sokresponse.__VaksinandCollection, ref enumerator);
            if (null == vaksinand)
            {
                return false;
            }
            // The person is pushed above the root that was pushed at the start of this call.
            PushTarget(vaksinand);
            return true;
        }

        /// <summary>
        /// Sets the address of the current person, replacing any earlier one because a person holds
        /// a single Adresse, and pushes it so GetAdresse can read it.
        /// </summary>
        public void AddAdresseTarget(string brevpostAdresse, DateTime flyttedato)
        {
            Vaksinand vaksinand = GetTarget<Vaksinand>();
            Adresse adresse = new Adresse();
            adresse.__BrevpostAdresse = brevpostAdresse;
            adresse.Flyttedato = flyttedato;
            vaksinand.__Adresse = adresse;
            PushTarget(vaksinand.__Adresse);
        }
        /// <summary>
        /// Needs an Adresse target reached through AddAdresseTarget or TargetAdresse first.
        /// </summary>
        public void GetAdresse(out string brevpostAdresse, out DateTime flyttedato)
        {
            Adresse adresse = GetTarget<Adresse>();
            brevpostAdresse = adresse.__BrevpostAdresse;
            flyttedato = adresse.Flyttedato;
        }
        /// <summary>
        /// Pushes the current person's address, which may be null when none was set or parsed, and
        /// returns what PushTarget reports.
        /// </summary>
        public bool TargetAdresse()
        {
            Vaksinand vaksinand = GetTarget<Vaksinand>();
            return PushTarget(vaksinand.__Adresse);
        }
        #endregion
    }
}
