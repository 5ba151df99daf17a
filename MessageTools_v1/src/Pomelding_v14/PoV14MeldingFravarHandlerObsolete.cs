namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Schema;
    using Exceptions;
    using Interfaces;
    using Tools;
    using XmlClasses;

    /// <summary>
    /// Klassen representerer meldingen MeldingFravar, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14MeldingFravarHandlerObsolete : PoV14meldingHandlerBase, IMeldingFravarHandler
    {
        /// <summary>
        /// Read-only root; set once by either constructor and never replaced afterwards.
        /// </summary>
        private readonly MeldingFravar _meldingFravar;

        /// <summary>
        /// Initialiserer et nytt XmlMessage objekt, med rot tag MeldingFravar.
        /// </summary>
        public PoV14MeldingFravarHandlerObsolete()
        {
            _meldingFravar = new MeldingFravar();
            // Puts the root on the stack at construction so child targeting works right away.
            PushMeldingFravar();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag MeldingFravar basert på den angitte xml strengen.
        /// </summary>
        /// <param name="xmlStream">Innhold av melding som MeldingFravar.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14MeldingFravarHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // Deserialization and the optional schema check come first; on failure the constructor
            // throws before anything is pushed.
            _meldingFravar = DeserializeMessage<MeldingFravar>(xmlStream, verifySchema);
            PushMeldingFravar();
        }

        /// <summary>
        /// Merk den rotnode som skal ha totaltilstand i currentTargetStack og returner til kalleren.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected MeldingFravar PushMeldingFravar()
        {
            // Throws with the tag name MeldingFravar when deserialization produced no root,
            // keeping null off the stack.
            if (_meldingFravar == null)
            {
                var sb = new List<string>();
                sb.Add("MeldingFravar");
                throw new MandatoryTagMissingException(sb.ToArray());
            }

            TargetStack.Push(_meldingFravar);
            return _meldingFravar;
        }

        /// <summary>
        /// Does not pop first; repeated calls stack the same root several times.
        /// </summary>
        public void TargetMeldingFravar()
        {
            PushMeldingFravar();
        }

        #region implementation members

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _meldingFravar; }
        }

        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/MeldingFravar/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Empty; the schema is supplied through SchemaSet from embedded resources, not from a
            // file path.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A fresh set on each read, with XmlResourceResolver so that schema includes
                // resolve from resources.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoMeldingFravar_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            // Reported as FRAVARSMELDING, so this name, not the class name, is what the exchange
            // server receives.
            get { return MessageType.FRAVARSMELDING; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        #endregion
    }
}
