/*
 * Wraps one TverrfagligEpikrise message root for the base handler. The root is either built empty
 * or deserialized from a stream, with optional schema checking, and is then pushed onto the
 * inherited TargetStack so later targeting starts from it. The overridden members give the base
 * class the root object, the namespace to serialize into and a schema set built from an embedded
 * schema. TargetTverrfagligEpikrise pushes the same root again, so callers can point targeting
 * back at the top element.
 */
using System.Xml;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14
{
    public class PoV14TverrfagligEpikriseHandlerObsolete : PoV14meldingHandlerBase, ITverrfagligEpikriseHandler, IEPJLegemiddelMessage, IEPJJournalnotatMessage
    {
        /// <summary>
        /// Set once in a constructor and never replaced; RootNode and every push onto TargetStack
        /// share this one instance.
        /// </summary>
        private readonly TverrfagligEpikrise _tverrfagligEpikrise;

        public PoV14TverrfagligEpikriseHandlerObsolete()
        {
            _tverrfagligEpikrise = new TverrfagligEpikrise();
            // Pushing here makes the root the first target as soon as the handler exists.
            PushTverrfagligEpikrise();
        }

        public PoV14TverrfagligEpikriseHandlerObsolete(System.IO.Stream xmlStream, bool verifySchema)
        {
            // If deserialization yields null, the push below throws MandatoryTagMissingException,
            // so a handler never exists without a root.
            _tverrfagligEpikrise = DeserializeMessage<TverrfagligEpikrise>(xmlStream, verifySchema);
            PushTverrfagligEpikrise();
        }

        protected TverrfagligEpikrise PushTverrfagligEpikrise()
        {
            if (_tverrfagligEpikrise == null)
                throw new MandatoryTagMissingException("TverrfagligEpikrise");

            // Nothing stops repeated pushes, so each call stacks the same object once more.
            TargetStack.Push(_tverrfagligEpikrise);
            return _tverrfagligEpikrise;
        }

        protected override object RootNode
        {
            get { return _tverrfagligEpikrise; }
        }

        protected override string SerializeToNamespace
        {
            get { return "http://www.kith.no/xmlstds/po/TverrfagligEpikrise/2008-02-20"; }
        }

        protected override string SchemaLocation
        {
            get { return ""; }
        }

        /// <summary>
        /// A new set is built on every read. The resolver is assigned before Add so that external
        /// references in the schema are resolved through it while loading.
        /// </summary>
        protected override XmlSchemaSet SchemaSet
        {
            get
            {
                var ret = new XmlSchemaSet();
                ret.XmlResolver = new XmlResourceResolver();

                ret.Add(Namespaces.PoTverrfagligEpikrise_v14_2008_02_20.schema);

                return ret;
            }
        }

        public override MessageType MessageType
        {
            get { return MessageType.TVERRFAGLIG_EPIKRISE; }
        }

        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.v14; }
        }

        /// <summary>
        /// Public way to make the root the current target again after targeting deeper elements.
        /// </summary>
        public void TargetTverrfagligEpikrise()
        {
            PushTverrfagligEpikrise();
        }
    }
}
