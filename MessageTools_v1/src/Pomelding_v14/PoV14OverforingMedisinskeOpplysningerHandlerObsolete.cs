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
    /// Klassen representerer meldingen OverforingMedisinskeOpplysninger, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14OverforingMedisinskeOpplysningerHandlerObsolete : PoV14meldingHandlerBase, IOverforingMedisinskeOpplysningerHandler
    {
        /// <summary>
        /// The single root of this message, fixed after construction.
        /// </summary>
        private readonly OverforingMedisinskeOpplysninger _overforingHelseopplysningPO;

        /// <summary>
        /// Initialiserer et nytt XmlMessage objekt, med rot tag OverforingMedisinskeOpplysninger.
        /// </summary>
        public PoV14OverforingMedisinskeOpplysningerHandlerObsolete()
        {
            _overforingHelseopplysningPO = new OverforingMedisinskeOpplysninger();
            // Pushed at construction so callers can work with the root at once.
            PushOverforingMedisinskeOpplysninger();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag OverforingMedisinskeOpplysninger basert på den angitte xml strengen.
        /// </summary>
        /// <param name="xmlStream">Innhold av melding som OverforingMedisinskeOpplysninger.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14OverforingMedisinskeOpplysningerHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // Reads and, if verifySchema is true, validates the stream before pushing; errors
            // throw from the constructor.
            _overforingHelseopplysningPO = DeserializeMessage<OverforingMedisinskeOpplysninger>(xmlStream, verifySchema);
            PushOverforingMedisinskeOpplysninger();
        }

        /// <summary>
        /// Merk den rotnode som skal ha totaltilstand i currentTargetStack og returner til kalleren.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected OverforingMedisinskeOpplysninger PushOverforingMedisinskeOpplysninger()
        {
            // Rejects a missing root with the tag name instead of pushing null.
            if (_overforingHelseopplysningPO == null)
            {
                var sb = new List<string>();
                sb.Add(@"OverforingMedisinskeOpplysninger");
                throw new MandatoryTagMissingException(sb.ToArray());
            }
            TargetStack.Push(_overforingHelseopplysningPO);
            return _overforingHelseopplysningPO;
        }

        /// <summary>
        /// Pushes the root again; it does not reset the stack to the root.
        /// </summary>
        public void TargetOverforingMedisinskeOpplysninger()
        {
            PushOverforingMedisinskeOpplysninger();
        }

        #region implementation members

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _overforingHelseopplysningPO; }
        }

        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/OverforingMedisinskeOpplysninger/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Empty, because validation uses the embedded schema in SchemaSet.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A new set is returned on each access, with resources resolved by
                // XmlResourceResolver.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoOverforingMedisinskeOpplysninger_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.MEDISINSKE_OPPLYSNINGER; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        #endregion
    }
}
