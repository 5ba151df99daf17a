/*
 * Wraps a Pasientlogistikk message root, either to build a new message or to read a received one,
 * and navigates it by pushing nodes onto TargetStack. Both constructors end by pushing the root
 * onto TargetStack. The one exception is a v1.4 stream: it goes to
 * PoV14PasientlogistikkHandlerObsolete through _compability_v14, and the root is left unset. The
 * pattern methods read the root through GetTarget<Pasientlogistikk>() before touching a child.
 * Each of the five message patterns has a Target method that pushes the existing child node and an
 * Add method that creates, attaches and pushes a new one.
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
  /// Handler for PasientlogistikkMelding
  /// </summary>
  public class PasientlogistikkHandlerV15 : poKomponentHandlerBaseV15, IPasientlogistikkHandler
  {
    /// <summary>
    /// Hovedelement
    /// </summary>
    private readonly Pasientlogistikk _pasientlogistikk;

    /// <summary>
    /// Constructor
    /// </summary>
    public PasientlogistikkHandlerV15()
    {
      // The root is created here so that PushPasientlogistikk's null check passes and a new, empty
      // message is ready to be filled.
      _pasientlogistikk = new Pasientlogistikk();
      PushPasientlogistikk();
    }

    /// <summary>
    /// Deserialize
    /// </summary>
    /// <param name="xmlStream"></param>
    /// <param name="verifySchema"></param>
    public PasientlogistikkHandlerV15(Stream xmlStream, bool verifySchema)
    {
      // The namespace of the incoming document decides which schema version parses it.
      string nSpace = MessageHandler.GetMessageNamespace(xmlStream);

      switch (nSpace)
      {
        // On the v1.4 path _pasientlogistikk is never assigned and stays null, so
        // PushPasientlogistikk and TargetPasientlogistikk throw MandatoryTagMissingException on
        // such a handler.
        case Namespaces.PoPasientlogistikk_v14_2008_02_20.Namespace:
          _compability_v14 = new PoV14PasientlogistikkHandlerObsolete(xmlStream, verifySchema);
          break;

        // Any namespace other than the v1.4 one, including an unrecognised one, falls through to
        // the default and is deserialized as a v1.5 Pasientlogistikk.
        case Namespaces.PoPasientlogistikk_v15_2009_06_30.Namespace:
        default:
          _pasientlogistikk = DeserializeMessage<Pasientlogistikk>(xmlStream, verifySchema);
          // Pushing the deserialized root makes it the starting target, as in the parameterless
          // constructor.
          PushPasientlogistikk();
          break;
      }
    }

    /// <summary>
    /// Pusher <c>Pasientlogistikk</c> på messagestack
    /// </summary>
    /// <returns></returns>
    protected Pasientlogistikk PushPasientlogistikk()
    {
      // A null root raises MandatoryTagMissingException carrying Constants.sPasientlogistikk
      // instead of pushing null onto the stack.
      if (_pasientlogistikk == null)
        throw new MandatoryTagMissingException(Constants.sPasientlogistikk);
      TargetStack.Push(_pasientlogistikk);
      // Returns the same instance it pushed, so callers can work on the root directly.
      return _pasientlogistikk;
    }

    /// <summary>
    /// Returns <c>_pasientlogistikk</c>
    /// </summary>
    protected override object RootNode
    {
      get { return _pasientlogistikk; }
    }

    /// <summary>
    /// Target namespace
    /// </summary>
    protected override string SerializeToNamespace
    {
      get
      {
        // The v1.5 namespace is returned whatever namespace the input stream had.
        return Namespaces.PoPasientlogistikk_v15_2009_06_30.Namespace;
      }
    }

    /// <summary>
    /// Returns name of validation schema
    /// </summary>
    protected override string SchemaLocation
    {
      get
      {
        return "Pasientlogistikk-v1.5.xsd";
      }
    }

    /// <summary>
    /// Schemaset for Pasientlogistikk v1.5
    /// </summary>
    protected override XmlSchemaSet SchemaSet
    {
      get
      {
        // A new XmlSchemaSet is built on every access; the resolver is set before Add so that
        // references inside the v1.5 schema are resolved through XmlResourceResolver.
        var schemaSet = new XmlSchemaSet
                          {
                            XmlResolver = new Tools.XmlResourceResolver()
                          };
        schemaSet.Add(Namespaces.PoPasientlogistikk_v15_2009_06_30.schema);
        return schemaSet;
      }
    }

    /// <summary>
    /// Message type
    /// </summary>
    public override MessageType MessageType
    {
      get { return MessageType.PASIENTLOGISTIKK; }
    }

    /// <summary>
    /// MessageVersion
    /// </summary>
    public override MessageVersion MessageVersion
    {
      get { return MessageVersion.v15; }
    }

    #region Pasientlogistikk
    /// <summary>
    /// Go to Pasientlogistikk message
    /// </summary>
    public void TargetPasientlogistikk()
    {
      // Pushes the root again, so callers can return to message level after working inside a
      // pattern node.
      PushPasientlogistikk();
    }

    /// <summary>
    /// Check which message patterns are present in this message
    /// </summary>
    /// <param name="hasOrienteringOmDod">OrienteringOmDod</param>
    /// <param name="hasMeldingOmUtskrevetPasient">MeldingOmUtskrevetPasient</param>
    /// <param name="hasMeldingOmUtskrivngsklarPasient">MeldingUtskrivningsklarPasient</param>
    /// <param name="hasAvmeldingUtskrivningsklarPasient">AvmeldingUtskrivningsklarPasient</param>
    public void GetPasientlogistikk
      (out bool hasOrienteringOmDod, out bool hasMeldingOmUtskrevetPasient,
      out bool hasMeldingOmUtskrivngsklarPasient, out bool hasAvmeldingUtskrivningsklarPasient, out bool hasMeldingInnlagtPasient)
    {
      // Each flag is true only when the matching child is non-null. For example, a message holding
      // only MeldingInnlagtPasient yields hasMeldingInnlagtPasient true and the other four false;
      // nothing is pushed.
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      hasMeldingInnlagtPasient = (msg.__MeldingInnlagtPasient != null);
      hasAvmeldingUtskrivningsklarPasient = (msg.__AvmeldingUtskrivningsklarPasient != null);
      hasMeldingOmUtskrivngsklarPasient = (msg.__MeldingUtskrivningsklarPasient != null);
      hasMeldingOmUtskrevetPasient = (msg.__MeldingOmUtskrevetPasient != null);
      hasOrienteringOmDod = (msg.__OrienteringOmDod != null);
    }
    #endregion

    #region MessagePatterns/OrienteringOmDod

    /// <summary>
    /// Go to OrienteringOmDod message pattern
    /// </summary>
    public void TargetOrienteringOmDod()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      OrienteringOmDod node = msg.__OrienteringOmDod;
      // The child is pushed as it is, possibly null, and PushTarget's result is discarded, unlike
      // in TargetMeldingOmUtskrevetPasient.
      PushTarget(node);
    }

    /// <summary>
    /// Add OrienteringOmDod
    /// </summary>
    public void AddOrienteringOmDodTarget()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      OrienteringOmDod node = new OrienteringOmDod();
      // Assigning replaces any OrienteringOmDod already on the message, so a second Add call
      // discards the first node and everything added to it.
      msg.__OrienteringOmDod = node;
      PushTarget<OrienteringOmDod>(node);
    }
    #endregion

    #region MessagePatterns/MeldingOmUtskrevetPasient

    /// <summary>
    /// Go to MeldingOmUtskrevetPasient message pattern
    /// </summary>
    /// <returns>true if MeldingOmUtskrevetPasient exist</returns>
    public bool TargetMeldingOmUtskrevetPasient()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingOmUtskrevetPasient node = msg.__MeldingOmUtskrevetPasient;
      // This is the only Target method that passes on PushTarget's result for the possibly null
      // child.
      return PushTarget<MeldingOmUtskrevetPasient>(node);
    }

    /// <summary>
    /// Add new MeldingOmUtskrevetPasient
    /// </summary>
    public void AddMeldingOmUtskrevetPasientTarget()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingOmUtskrevetPasient node = new MeldingOmUtskrevetPasient();
      // Overwrites an existing MeldingOmUtskrevetPasient, like the other Add methods.
      msg.__MeldingOmUtskrevetPasient = node;
      PushTarget<MeldingOmUtskrevetPasient>(node);
    }
    #endregion

    #region MessagePatterns/MeldingPasientUtskrivningsklar

    /// <summary>
    /// Go to MeldingUtskrivningsklarPasient message pattern
    /// </summary>
    public void TargetMeldingUtskrivningsklarPasient()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingUtskrivningsklarPasient node = msg.__MeldingUtskrivningsklarPasient;
      // Pushes the child even when the message has no MeldingUtskrivningsklarPasient, in which
      // case the pushed value is null.
      PushTarget(node);
    }

    /// <summary>
    /// Add MeldingUtskrivningsklarPasient
    /// </summary>
    public void AddMeldingUtskrivningsklarPasientTarget()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingUtskrivningsklarPasient node = new MeldingUtskrivningsklarPasient();
      // Replaces any existing MeldingUtskrivningsklarPasient before pushing the new node.
      msg.__MeldingUtskrivningsklarPasient = node;
      PushTarget(node);
    }
    #endregion

    #region MessagePatterns/AvmeldingUtskrivningsklarPasient

    /// <summary>
    /// Go to AvmeldingUtskrivningsklarPasient message pattern
    /// </summary>
    public void TargetAvmeldingUtskrivningsklarPasient()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      AvmeldingUtskrivningsklarPasient node = msg.__AvmeldingUtskrivningsklarPasient;
      // The result of PushTarget is ignored, so callers learn nothing about whether the pattern
      // exists; use GetPasientlogistikk for that.
      PushTarget(node);
    }

    /// <summary>
    /// Add AvmeldingUtskrivningsklarPasient
    /// </summary>
    public void AddAvmeldingUtskrivningsklarPasientTarget()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      AvmeldingUtskrivningsklarPasient node = new AvmeldingUtskrivningsklarPasient();
      // Replaces any existing AvmeldingUtskrivningsklarPasient on the root.
      msg.__AvmeldingUtskrivningsklarPasient = node;
      PushTarget(node);
    }
    #endregion

    #region MessagePatterns/MeldingInnlagtPasient

    /// <summary>
    /// Go to MeldingInnlagtPasient message pattern
    /// </summary>
    public void TargetMeldingInnlagtPasient()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingInnlagtPasient node = msg.__MeldingInnlagtPasient;
      // Pushes the possibly null MeldingInnlagtPasient child without checking it.
      PushTarget(node);
    }

    /// <summary>
    /// Add MeldingInnlagtPasient
    /// </summary>
    public void AddMeldingInnlagtPasientTarget()
    {
      Pasientlogistikk msg = GetTarget<Pasientlogistikk>();
      MeldingInnlagtPasient node = new MeldingInnlagtPasient();
      // Overwrites any earlier MeldingInnlagtPasient, then makes the new node the current target.
      msg.__MeldingInnlagtPasient = node;
      PushTarget(node);
    }
    #endregion
  }
}
