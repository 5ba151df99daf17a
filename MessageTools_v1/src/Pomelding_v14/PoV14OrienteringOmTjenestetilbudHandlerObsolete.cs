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
    /// Klassen representerer meldingen OrienteringOmTjenestetilbud, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14OrienteringOmTjenestetilbudHandlerObsolete : PoV14meldingHandlerBase, IOrienteringOmTjenestetilbudHandler
    {
        /// <summary>
        /// Despite the name, this holds the message root itself, not another handler.
        /// </summary>
        private readonly OrienteringOmTjenestetilbud _handler;

        /// <summary>
        /// Initialiserer et nytt XmlMessage objekt, med rot tag OrienteringOmTjenestetilbud.
        /// </summary>
        public PoV14OrienteringOmTjenestetilbudHandlerObsolete()
        {
            _handler = new OrienteringOmTjenestetilbud();
            // The constructor pushes the root so the handler starts with the root as its target.
            PushOrienteringOmTjenestetilbud();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag OrienteringOmTjenestetilbud basert på den angitte xml strengen.
        /// </summary>
        /// <param name="xmlStream">Innhold av melding som OrienteringOmTjenestetilbud.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14OrienteringOmTjenestetilbudHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // The optional schema check runs during deserialization; an invalid message throws
            // before the push, leaving no half-built handler.
            _handler = DeserializeMessage<OrienteringOmTjenestetilbud>(xmlStream, verifySchema);
            PushOrienteringOmTjenestetilbud();
        }

        /// <summary>
        /// Merk den rotnode som skal ha totaltilstand i currentTargetStack og returner til kalleren.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected OrienteringOmTjenestetilbud PushOrienteringOmTjenestetilbud()
        {
            // A null root turns into MandatoryTagMissingException naming
            // OrienteringOmTjenestetilbud rather than a null entry on the stack.
            if (_handler == null)
            {
                var sb = new List<string>();
                sb.Add("OrienteringOmTjenestetilbud");
                throw new MandatoryTagMissingException(sb.ToArray());
            }

            // Each push adds another entry; nothing here pops, so callers are responsible for
            // balancing the stack.
            TargetStack.Push(_handler);
            return _handler;
        }

        #region implementation members

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _handler; }
        }

        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/OrienteringOmTjenestetilbud/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Empty, since the schema comes from the embedded resource added in SchemaSet.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // Constructed anew on every access, so no schema state is shared between
                // validations.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoOrienteringOmTjenestetilbud_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.ORIENTERING_TJENESTETILBUD; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        #endregion

        #region OrienteringOmTjenestetilbud

        /// <summary>
        /// Utvid default targetStack med "OrienteringOmTjenestetilbud".
        /// </summary>
        public void TargetOrienteringOmTjenesteTilbud()
        {
            // A repeat push of the same root; the constructor has already pushed it once.
            PushOrienteringOmTjenestetilbud();
        }

        #endregion
    }
}
