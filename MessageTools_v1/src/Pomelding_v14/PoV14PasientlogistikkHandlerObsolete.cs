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
    /// Klassen representerer meldingen Pasientlogistikk, som sendes internt i Unique systemet for å formidle innkomne PO meldinger til SamhandlingServer.
    /// </summary>
    public class PoV14PasientlogistikkHandlerObsolete : PoV14meldingHandlerBase, IPasientlogistikkHandler
    {
        /// <summary>
        /// Root of the logistics message; the sub-messages hang off this object's __ fields.
        /// </summary>
        private readonly Pasientlogistikk _pasientlogistikk;

        /// <summary>
        /// Initialiserer et nytt XmlMessage objekt, med rot tag Pasientlogistikk.
        /// </summary>
        public PoV14PasientlogistikkHandlerObsolete()
        {
            _pasientlogistikk = new Pasientlogistikk();
            // Pushed so that GetTarget<Pasientlogistikk> works without an explicit
            // TargetPasientlogistikk call.
            PushPasientlogistikk();
        }

        /// <summary>
        /// Initialiserer et nytt PoV14HandlerObsolete objekt, med rot tag Pasientlogistikk basert på den angitte xml strengen.
        /// </summary>
        /// <param name="xmlStream">Innhold av Pasientlogistikk melding som skal lages.</param>
        /// <param name="verifySchema">true for å verifisere melding mot skjema, false for å ikke verifisere.</param>
        /// <exception cref="ArgumentNullException">Kast nar xmlStream er null.</exception>
        /// <exception cref="XmlMessageValidationException">Kast når melding er ugyldig.</exception>
        public PoV14PasientlogistikkHandlerObsolete(Stream xmlStream, bool verifySchema)
        {
            // Deserialization and validation come first; if either fails, nothing is pushed and
            // the constructor throws.
            _pasientlogistikk = DeserializeMessage<Pasientlogistikk>(xmlStream, verifySchema);
            PushPasientlogistikk();
        }

        /// <summary>
        /// Push rotnoden Pasientlogistikk på currentTargetStack.
        /// </summary>
        /// <exception cref="MandatoryTagMissingException"> Kast hvis node ikke finnes.</exception>
        protected Pasientlogistikk PushPasientlogistikk()
        {
            // Throws with tag name Pasientlogistikk rather than pushing null, so later GetTarget
            // calls never see a null root.
            if (_pasientlogistikk == null)
            {
                var sb = new List<string>();
                sb.Add("Pasientlogistikk");
                throw new MandatoryTagMissingException(sb.ToArray());
            }

            // Pushes without popping; repeated calls stack the same root.
            TargetStack.Push(_pasientlogistikk);
            return _pasientlogistikk;
        }

        #region implementation members

        /// <summary>
        /// Rot noden i melding. Den merkes med defaultTargettet.
        /// </summary>
        protected override object RootNode
        {
            get { return _pasientlogistikk; }
        }
 
        /// <summary>
        /// Namespace for innflettede XML entiteter.
        /// </summary>
        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/Pasientlogistikk/2008-02-20"; }
        }

        /// <summary>
        /// Hvilke lokale skjemafiler som finnes for ulike navnerom.
        /// </summary>
        protected override string SchemaLocation
        {
            // Empty; the schema is loaded from the embedded resource in SchemaSet.
            get { return ""; }
        }

        /// <summary>
        /// Skjemasett som må lastes for å validere denne melding.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                // A fresh schema set on each read.
                var schema = new XmlSchemaSet
                                 {
                                     XmlResolver = new XmlResourceResolver()
                                 };
                schema.Add(Namespaces.PoPasientlogistikk_v14_2008_02_20.schema);
                return schema;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.PASIENTLOGISTIKK; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        #endregion 

        #region Pasientlogistikk

        /// <summary>
        /// Utvid default targetStack med "Pasientlogistikk".
        /// </summary>
        public void TargetPasientlogistikk()
        {
            // Adds the root again, so it is on top when a sub-message target has been pushed over
            // it.
            PushPasientlogistikk();
        }

        /// <summary>
        /// Angir hvilke undermeldinger som finnes i gjeldende Pasientlogistikk.
        /// </summary>
        public void GetPasientlogistikk(out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient, out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient, out bool hasMeldingInnlagtPasient)
        {
            // Requires a Pasientlogistikk as the current target; call TargetPasientlogistikk after
            // targeting a sub-message.
            var pl = GetTarget<Pasientlogistikk>();
            hasMeldingInnlagtPasient = (pl.__MeldingInnlagtPasient != null);
            hasAvmeldingUtskrivningsklarPasient = (pl.__AvmeldingUtskrivningsklarPasient != null);
            hasMeldingOmUtskrivngsklarPasient = (pl.__MeldingUtskrivningsklarPasient != null);
            hasMeldingOmUtskrevetPasient = (pl.__MeldingOmUtskrevetPasient != null);
            hasOrienteringOmDod = (pl.__OrienteringOmDod != null);
        }

        /// <summary>
        /// Pushes whatever the field holds, which may be null when the message has no
        /// OrienteringOmDod; check GetPasientlogistikk first.
        /// </summary>
        public void TargetOrienteringOmDod()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var orienteringOmDod = pl.__OrienteringOmDod;
            PushTarget(orienteringOmDod);
        }

        /// <summary>
        /// Replaces any existing OrienteringOmDod with a new, empty one, then makes it the target.
        /// </summary>
        public void AddOrienteringOmDodTarget()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var orienteringOmDod = new OrienteringOmDod();
            pl.__OrienteringOmDod = orienteringOmDod;
            PushTarget(orienteringOmDod);
        }

        /// <summary>
        /// Unlike the other Target methods, this returns the PushTarget result, so callers can tell
        /// whether the push took place.
        /// </summary>
        public bool TargetMeldingOmUtskrevetPasient()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingOmUtskrevetPasient = pl.__MeldingOmUtskrevetPasient;
            return PushTarget(meldingOmUtskrevetPasient);
        }

        /// <summary>
        /// Overwrites an existing MeldingOmUtskrevetPasient; the earlier content is dropped from
        /// the message.
        /// </summary>
        public void AddMeldingOmUtskrevetPasientTarget()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingOmUtskrevetPasient = new MeldingOmUtskrevetPasient();
            pl.__MeldingOmUtskrevetPasient = meldingOmUtskrevetPasient;
            PushTarget(meldingOmUtskrevetPasient);
        }

        /// <summary>
        /// May push a null field; use GetPasientlogistikk to check presence before targeting.
        /// </summary>
        public void TargetMeldingUtskrivningsklarPasient()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingUtskrivningsklarPasient = pl.__MeldingUtskrivningsklarPasient;
            PushTarget(meldingUtskrivningsklarPasient);
        }

        /// <summary>
        /// Assigns a new empty sub-message, discarding any previous one, then targets it for
        /// filling.
        /// </summary>
        public void AddMeldingUtskrivningsklarPasientTarget()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingUtskrivningsklarPasient = new MeldingUtskrivningsklarPasient();
            pl.__MeldingUtskrivningsklarPasient = meldingUtskrivningsklarPasient;
            PushTarget(meldingUtskrivningsklarPasient);
        }

        /// <summary>
        /// Targets the existing field without creating it; use the Add method to create it.
        /// </summary>
        public void TargetAvmeldingUtskrivningsklarPasient()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var avmeldingUtskrivningsklarPasient = pl.__AvmeldingUtskrivningsklarPasient;
            PushTarget(avmeldingUtskrivningsklarPasient);
        }

        /// <summary>
        /// Replaces any earlier AvmeldingUtskrivningsklarPasient and pushes the new one.
        /// </summary>
        public void AddAvmeldingUtskrivningsklarPasientTarget()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var avmeldingUtskrivningsklarPasient = new AvmeldingUtskrivningsklarPasient();
            pl.__AvmeldingUtskrivningsklarPasient = avmeldingUtskrivningsklarPasient;
            PushTarget(avmeldingUtskrivningsklarPasient);
        }

        /// <summary>
        /// The field is null when absent, and it is pushed as it is.
        /// </summary>
        public void TargetMeldingInnlagtPasient()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingInnlagtPasient = pl.__MeldingInnlagtPasient;
            PushTarget(meldingInnlagtPasient);
        }

        /// <summary>
        /// Creates and attaches a new MeldingInnlagtPasient, replacing any existing one, and then
        /// pushes it.
        /// </summary>
        public void AddMeldingInnlagtPasientTarget()
        {
            var pl = GetTarget<Pasientlogistikk>();
            var meldingInnlagtPasient = new MeldingInnlagtPasient();
            pl.__MeldingInnlagtPasient = meldingInnlagtPasient;
            PushTarget(meldingInnlagtPasient);
        }

        #endregion
    }
}
