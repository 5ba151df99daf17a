/*
 * Wraps one IMessageLeaf so server code can read its routing metadata and its payload through a
 * single object. Most properties return the matching Sat* value of the wrapped message, while the
 * two Is* methods classify the message by direction and throw instead of guessing when that
 * metadata is missing or contradictory. Payload access runs as a chain: DeserializeToKithMessage
 * calls DeserializeToIMessage, which reads the stream from GetLatestMessageParts(log), which picks
 * a parts collection through the parameterless overload. Failures that the chain detects are
 * logged and turned into null, so callers must check the result for null.
 */
#region

using System;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

#endregion

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
  /// <summary>
  /// Several members are virtual so a subclass can supply other metadata or payload. IsFromPartner
  /// and IsOutgoingToPartner read some of those virtual properties, so an override changes their
  /// answers too.
  /// </summary>
  public class MessageLeafWrapper : IMessageLeafWrapper {
    public IMessageLeaf Message { get; private set; }

    public MessageLeafWrapper(IMessageLeaf message) {
      Message = message;
    }

    /// <summary>
    /// Returns true for a Partner input endpoint and false for Admin. A missing source adapter or
    /// any other endpoint type throws ArgumentOutOfRangeException, so call this only for messages
    /// that came in through an adapter.
    /// </summary>
    public bool IsFromPartner() {
      if (SourceAdapterInfo == null) {
        throw new ArgumentOutOfRangeException();
      }

      switch (SourceAdapterInfo.InputEndpointType) {
        case enumInputEndpointType.Partner:
          return true;
        case enumInputEndpointType.Admin:
          return false;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Requires exactly one destination: both set or neither set throws, and a destination partner
    /// whose Partner is null throws as well. For example, a message with only
    /// DestinationIntegration set returns false.
    /// </summary>
    public bool IsOutgoingToPartner() {
      if (DestinationPartner != null && DestinationIntegration != null)
        throw new Exception(
          "Message has both a destination partner and a destination integration. This is an invalid state.");
      if (DestinationPartner != null) {
        if (DestinationPartner.Partner == null)
          throw new Exception("DestinationPartner.Partner was null. Unable to continue processing message.");
        return true;
      }
      if (DestinationIntegration != null)
        return false;
      throw new Exception(
        "Outgoing message has neither a destination partner nor a destination integration. Unable to continue ");
    }

    /// <summary>
    /// The parts of the most processed stage stored on the message or its parents: the received
    /// message, then the deenveloped one, then the enveloped one. The stage names below are one
    /// stage (deenveloped) in the stored vocabulary, so they are only asked when none is stored.
    /// </summary>
    public virtual ULMessagePartsCollection GetLatestMessageParts() {
      var messageParts = Message.LatestMessagePartsCollection;

      if (messageParts != null)
        return messageParts;

      // The fallback order matters: Validated is tried before DeserializedAndSerialized, so a
      // message holding parts for both stages yields the Validated ones. Null comes back when none
      // of the three lookups finds parts.
      messageParts = Message.GetMessageParts(enumMessageStage.Validated);

      if (messageParts != null)
        return messageParts;

      messageParts = Message.GetMessageParts(enumMessageStage.DeserializedAndSerialized);

      if (messageParts != null)
        return messageParts;

      return null;
    }

    /// <summary>
    /// Each of these properties reads through to the wrapped message on every access, and nothing
    /// is cached in the wrapper.
    /// </summary>
    public virtual ULMessageInfoAdapter SourceAdapterInfo {
      get {
        return Message.SatSourceAdapterInfo;
      }
    }

    public ULMessageInfoAdapter DestinationAdapterInfo {
      get {
        return Message.SatDestinationAdapterInfo;
      }
    }

    public ULMessageInfoPartner SourcePartner {
      get {
        return Message.SatSourcePartner;
      }
    }

    public virtual ULMessageInfoPartner DestinationPartner {
      get {
        return Message.SatDestinationPartner;
      }
    }

    public ULMessageInfoOrg SourceOrg {
      get {
        return Message.SatSourceOrg;
      }
    }

    public virtual ULMessageInfoOrg DestinationOrg {
      get {
        return Message.SatDestinationOrg;
      }
    }

    public ULMessageInfoIntegration SourceIntegration {
      get {
        return Message.SatSourceIntegration;
      }
    }

    public virtual ULMessageInfoIntegration DestinationIntegration {
      get {
        return Message.SatDestinationIntegration;
      }
    }

    public ULMessageInfoEnvelopeMime SourceEnvelopeMime {
      get {
        return Message.SatSourceEnvelopeMime;
      }
    }

    public ULMessageInfoEnvelopeEbxml SourceEnvelopeEbXml {
      get {
        return Message.SatSourceEnvelopeEbXml;
      }
    }

    public ULMessageInfoEnvelopeEbxml DestinationEnvelopeEbXml {
      get {
        return Message.SatDestinationEnvelopeEbXml;
      }
    }

    public ULMessageInfoEnvelopeEdiStor SourceEnvelopeEdiStor {
      get {
        return Message.SatSourceEnvelopeEdiStor;
      }
    }

    public ULMessageInfoEnvelopeEdiStor DestinationEnvelopeEdiStor {
      get {
        return Message.SatDestinationEnvelopeEdiStor;
      }
    }

    public virtual ULMessageInfoMessageDetail SourceMessageDetail {
      get {
        return Message.SatSourceMessageDetail;
      }
    }

    public ULMessageInfoMessageDetail DestinationMessageDetail {
      get {
        return Message.SatDestinationMessageDetail;
      }
    }

    public ULMessageInfoEbxml SourceEbXmlInfo {
      get {
        return Message.SatSourceEbXmlDirective;
      }
    }

    public ULMessageInfoEbxml DestinationEbXmlInfo {
      get {
        return Message.SatDestinationEbXmlDirective;
      }
    }

    public ULMessageInfoTransport DestinationTransport {
      get {
        return Message.SatDestinationTransport;
      }
    }

    public ULMessageInfoSMSLink DestinationSMSLink {
      get {
        return Message.SatDestinationSMSLink;
      }
    }

    public ULMessageInfoPSWinCom SourcePSWinCom {
      get {
        return Message.SatSourcePSWinCom;
      }
    }

    public ULMessageInfoAttachment SourceAttachment {
      get {
        return Message.SatSourceAttachmentInfo;
      }
    }

    /// <summary>
    /// Returns null both when deserialization fails and when the result is not an IKithMessage.
    /// Only the second case is logged here; the first has already been logged by
    /// DeserializeToIMessage.
    /// </summary>
    public virtual IKithMessage DeserializeToKithMessage(ILog log) {
      var message = DeserializeToIMessage(log);

      if (message == null)
        return null;

      log.Info("Checking if message supports payload routing.", null);

      if (!(message is IKithMessage)) {
        log.Warn(
          string.Format("Unable to do payload routing on a non IKithMessage message type. Message type ({0}).",
                        message.MessageType), null);
        return null;
      }

      var kithMessage = (IKithMessage)message;

      log.Info(
        string.Format(
          "Successfully deserialized message into message type ({0}). Embedded message id ({1})",
          kithMessage.ExternalMessageTypeId, kithMessage.MessageId), null);
      log.Info(string.Format("Message supports payload routing."), null);
      return kithMessage;
    }

    public virtual Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage DeserializeToIMessage(
      ILog log) {
      var messageStore = GetLatestMessageParts(log);

      // This check runs before deserializing, so content that is not XML, such as an encrypted
      // payload, gets its own warning instead of reaching the serializer.
      if (!XMLHelper.IsXml(messageStore)) {
        log.Warn(
          "Unable to deserialize the message. The message is not valid XML. We are probably trying to deserialize an encrypted message.",
          null);
        return null;
      }

      Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces.IMessage deserializedMessage;
      try {
        // Schema verification is on, and whatever the serializer throws is caught below and turned
        // into a warning and a null result. Callers therefore see only null, not the reason.
        deserializedMessage =
          MessageSerializer.DeserializeMessageAutoDetect(messageStore, verifySchema: true);
      }
      catch (Exception exception) {
        log.Warn(
          "Failed to deserialize the message using eSamMessageTools. The message is not of a type known to eSamMessageTools.",
          exception);
        return null;
      }
      log.Info(
        string.Format("Successfully deserialized message. Message type ({0}).", deserializedMessage.MessageType), null);
      return deserializedMessage;
    }

    /// <summary>
    /// Turns the parts lookup into a raw stream. When no parts collection is found it logs an error
    /// and returns null; otherwise it returns the collection's Message stream.
    /// </summary>
    public virtual Stream GetLatestMessageParts(ILog log) {
      var latestMessagePartsCollection = GetLatestMessageParts();
      if (latestMessagePartsCollection == null) {
        log.Error(string.Format("Unable to get latest message parts."), null);
        return null;
      }
      return latestMessagePartsCollection.Message;
    }
  }
}
