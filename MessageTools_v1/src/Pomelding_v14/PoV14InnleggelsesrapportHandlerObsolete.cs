namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Schema;
    using Exceptions;
    using Interfaces;
    using Messages.Common;
    using Tools;
    using XmlClasses;

    /// <summary>
    /// Klassen representerer meldingen Innleggelsesrapport, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14InnleggelsesrapportHandlerObsolete : PoV14meldingHandlerBase, IInnleggelsesrapportHandler
    {
        /// <summary>
        /// Fixed once the constructor has run, so every later push and RootNode read sees the same
        /// report object.
        /// </summary>
        private readonly Innleggelsesrapport _innleggelsesrapport;

        /// <summary>
        /// Initialiserer et nytt XmlMessage objekt, med rot tag Innleggelsesrapport.
        /// </summary>
        public PoV14InnleggelsesrapportHandlerObsolete()
        {
            _innleggelsesrapport = new Innleggelsesrapport();
            // The root must be on TargetStack before any Target call, since later targeting works
            // relative to what was pushed.
            PushInnleggelsesrapport();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag Innleggelsesrapport basert på den angitte xml strengen.
        /// </summary>
        /// <param name="xmlStream">Innhold av melding som Innleggelsesrapport.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14InnleggelsesrapportHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // Deserialization runs before the push, so a stream that fails validation throws here
            // and no handler with an empty stack is created.
            _innleggelsesrapport = DeserializeMessage<Innleggelsesrapport>(xmlStream, verifySchema);
            PushInnleggelsesrapport();
        }

        /// <summary>
        /// Merk den rotnode som skal ha totaltilstand i currentTargetStack og returner til kalleren.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected Innleggelsesrapport PushInnleggelsesrapport()
        {
            // Guards against deserialization yielding no root; the exception carries the missing
            // tag name so the caller can report which root is absent.
            if (_innleggelsesrapport == null)
            {
                var sb = new List<string>();
                sb.Add("Innleggelsesrapport");
                throw new MandatoryTagMissingException(sb.ToArray());
            }

            // Each call pushes again, so calling TargetInnleggelsesrapport twice leaves the root
            // on the stack twice.
            TargetStack.Push(_innleggelsesrapport);
            return _innleggelsesrapport;
        }

        #region implementation members

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _innleggelsesrapport; }
        }

        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/Innleggelsesrapport/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Empty because the schema comes from the embedded set in SchemaSet rather than from a
            // local file location.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is built on every read, so callers must not expect changes made to one
                // returned set to persist.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoInnleggelsesrapport_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.INNLEGGELSESRAPPORT; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        #endregion

        #region innleggelsesrapport

        /// <summary>
        /// Utvid default targetStack med "Innleggelsesrapport".
        /// </summary>
        public void TargetInnleggelsesrapport()
        {
            PushInnleggelsesrapport();
        }

        #endregion
    }
}
