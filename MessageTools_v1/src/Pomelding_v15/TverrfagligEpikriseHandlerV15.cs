/*
 * Wraps a TverrfagligEpikrise message root, either to build a new message or to read a received
 * one. The parameterless constructor creates an empty root. The stream constructor picks a parser
 * by the document's namespace: v1.4 goes to PoV14TverrfagligEpikriseHandlerObsolete through
 * _compability_v14, and anything else is deserialized as v1.5. On the creating paths the root is
 * pushed onto TargetStack, and TargetTverrfagligEpikrise pushes it again later.
 */
using System.IO;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v14;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v15
{
  /// <summary>
  /// Handler for TverrfagligEpikriseMelding
  /// </summary>
  public class TverrfagligEpikriseHandlerV15 : poKomponentHandlerBaseV15, ITverrfagligEpikriseHandler
  {
    /// <summary>
    /// mandatory element
    /// </summary>
    private readonly TverrfagligEpikrise _tverrfagligEpikrise;

    /// <summary>
    /// Constructor
    /// </summary>
    public TverrfagligEpikriseHandlerV15()
    {
      // Creating the root first lets PushTverrfagligEpikrise's null check pass for a new message.
      _tverrfagligEpikrise = new TverrfagligEpikrise();
      PushTverrfagligEpikrise();
    }

    /// <summary>
    /// Deserialize
    /// </summary>
    /// <param name="xmlStream"></param>
    /// <param name="verifySchema"></param>
    public TverrfagligEpikriseHandlerV15(Stream xmlStream, bool verifySchema)
    {
      // Reads the document's namespace to choose the parser before the stream is deserialized.
      string nSpace = MessageHandler.GetMessageNamespace(xmlStream);

      switch (nSpace)
      {
        // On the v1.4 path _tverrfagligEpikrise stays null and nothing is pushed, so a later
        // PushTverrfagligEpikrise would throw MandatoryTagMissingException.
        case Namespaces.PoTverrfagligEpikrise_v14_2008_02_20.Namespace:
          _compability_v14 = new PoV14TverrfagligEpikriseHandlerObsolete(xmlStream, verifySchema);
          break;
        // There is no explicit v1.5 case here: every namespace other than v1.4, including an
        // unrecognised one, lands in the default.
        default:
          _tverrfagligEpikrise = DeserializeMessage<TverrfagligEpikrise>(xmlStream, verifySchema);
          PushTverrfagligEpikrise();
          break;
      }      
    }

    /// <summary>
    /// Pusher <c>TverrfagligEpikrise</c> på messagestack
    /// </summary>
    /// <returns></returns>
    protected TverrfagligEpikrise PushTverrfagligEpikrise()
    {
      // A null root raises MandatoryTagMissingException naming Constants.sTverrfagligEpikrise
      // instead of pushing null.
      if (_tverrfagligEpikrise == null)
        throw new MandatoryTagMissingException(Constants.sTverrfagligEpikrise);
      TargetStack.Push(_tverrfagligEpikrise);
      return _tverrfagligEpikrise;
    }

    /// <summary>
    /// Returns <c>_TverrfagligEpikrise</c>
    /// </summary>
    protected override object RootNode
    {
      get { return _tverrfagligEpikrise; }
    }

    /// <summary>
    /// Target namespace
    /// </summary>
    protected override string SerializeToNamespace
    {
      get
      {
        // The v1.5 namespace is returned whatever namespace the handler was read from.
        return Namespaces.PoTverrfagligEpikrise_v15_2009_06_30.Namespace;
      }
    }

    /// <summary>
    /// Returns name of validation schema
    /// </summary>
    protected override string SchemaLocation
    {
      get
      {
        return "TverrfagligEpikrise-v1.5.xsd";
      }
    }

    /// <summary>
    /// Schemaset for TverrfagligEpikrise v1.5
    /// </summary>
    protected override XmlSchemaSet SchemaSet
    {
      get
      {
        // The schema set is built fresh on each access; the resolver is assigned before Add so
        // that references in the v1.5 schema resolve through XmlResourceResolver.
        XmlSchemaSet schemaSet = new XmlSchemaSet();
        schemaSet.XmlResolver = new Tools.XmlResourceResolver();
        schemaSet.Add(Namespaces.PoTverrfagligEpikrise_v15_2009_06_30.schema);
        return schemaSet;
      }
    }

    /// <summary>
    /// Message type
    /// </summary>
    public override MessageType MessageType
    {
      get { return MessageType.TVERRFAGLIG_EPIKRISE; }
    }

    /// <summary>
    /// MessageVersion
    /// </summary>
    public override MessageVersion MessageVersion
    {
      get { return MessageVersion.v15; }
    }

    #region TverrfagligEpikrise
    /// <summary>
    /// Go to TverrfagligEpikrise message pattern
    /// </summary>
    public void TargetTverrfagligEpikrise()
    {
      // Re-pushes the root, the only navigation target this handler offers.
      PushTverrfagligEpikrise();
    }
    #endregion
  }
}
