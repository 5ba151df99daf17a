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
    /// Klassen representerer meldingen Konsultasjon, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14KonsultasjonHandlerObsolete : PoV14meldingHandlerBase, IKonsultasjonHandler
    {
        /// <summary>
        /// Assigned only in the constructors; every push and RootNode read refers to this one
        /// instance.
        /// </summary>
        private readonly Konsultasjon _konsultasjon;

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag Konsultasjon.
        /// </summary>
        public PoV14KonsultasjonHandlerObsolete()
        {
            _konsultasjon = new Konsultasjon();
            // Pushes the root immediately so callers can target child nodes without first calling
            // TargetKonsultasjon.
            PushKonsultasjon();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag Konsultasjon basert på den angitte strømmen.
        /// </summary>
        /// <param name="xmlStream">Innhold av melding som Konsultasjon.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14KonsultasjonHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // The stream is read and optionally validated before the push; invalid input throws
            // and the handler is never built.
            _konsultasjon = DeserializeMessage<Konsultasjon>(xmlStream, verifySchema);
            PushKonsultasjon();
        }

        /// <summary>
        /// Merk den rotnode som skal ha totaltilstand i currentTargetStack og returner til kalleren.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected Konsultasjon PushKonsultasjon()
        {
            // A null root throws MandatoryTagMissingException naming Konsultasjon instead of
            // pushing null onto the stack.
            if (_konsultasjon == null)
            {
                var sb = new List<string>();
                sb.Add("Konsultasjon");
                throw new MandatoryTagMissingException(sb.ToArray());
            }

            TargetStack.Push(_konsultasjon);
            return _konsultasjon;
        }

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _konsultasjon; }
        }

        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/Konsultasjon/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Left empty; validation relies on the schema added in SchemaSet, which resolves
            // includes through XmlResourceResolver.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Rebuilt on each access, so every validation starts from a fresh schema set.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoKonsultasjon_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.KONSULTASJON; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        /// <summary>
        /// Pushes the root again without popping, so the stack grows by one on each call.
        /// </summary>
        public void TargetKonsultasjon()
        {
            PushKonsultasjon();
        }
    }
}
