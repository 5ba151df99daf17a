/*
 * Saves an incoming message into a client application through an application adapter that each
 * subclass supplies, and turns the result into application receipts. SendMessage reads the message
 * type from the source metadata, deserializes and validates the stream, and gives the message the
 * destination's identifiers. It then passes the message to Adapter.SaveMessage outside any ambient
 * transaction. A returned receipt handler becomes a serialized APPREC receipt, while a
 * FatalAndNegativeAppRecException instead produces a negative receipt carried by a
 * NegativeAppRecBubblerException. CleanUpIdents is a helper for subclasses that filters and
 * normalises identifier lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using ILog = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ILog;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public abstract class ESamHandler : IOutputHandler, IDisposable
    {
        /// <summary>
        /// Supplies the adapter that SaveMessage is called on; subclasses create it from their
        /// satellite settings.
        /// </summary>
        protected abstract IApplicationAdapter Adapter { get; }
        public void SendMessage(Stream messageStream, MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN)
        {
            applicationReceipts = null;

            string conversationId = null;
            IAppRecHandler appRec = null;
            IMessage iMessage = null;
            try
            {
                log.Info(string.Format("Going to save message id ({0}) to the client application.", message.Message.MessageId ));
                var mmd = message.SourceMessageDetail;
                if (mmd == null || string.IsNullOrEmpty(mmd.MessageType))
                {
                    // A missing type stops processing before deserialization, so iMessage is still
                    // null and no negative receipt can be built for this T99 error.
                    throw new FatalAndNegativeAppRecException("Unknown message type. The message type has not been properly detected from the message's xml namespace or other available metadata.", "T99");
                }

                var type = mmd.MessageType;
                
                if (message.SourceEnvelopeEbXml != null)
                {
                    // Only messages with an ebXML envelope carry a conversation id; for all others
                    // null is passed to SaveMessage.
                    conversationId = message.SourceEnvelopeEbXml.EnvelopeEbxml.EbXmlConversationId;
                }

                try
                {
                    // Rewound because the stream may already have been read; it is rewound again
                    // before each later read.
                    messageStream.Position = 0;

                    iMessage = MessageSerializer.DeserializeMessage(type, messageStream, true);

                    if (iMessage == null)
                    {
                        throw new FatalAndNegativeAppRecException(string.Format("Unknown message type specified ({0}). Unable to deserialize the message.", type), "T99");
                    }
                }
                catch (SchemaValidationFailedException sve)
                {
                    messageStream.Position = 0;
                    // Deserialize (skip schema validation)
                    iMessage = MessageSerializer.DeserializeMessage(type, messageStream, verifySchema: false);

                    // The message deserialized without schema checks stays in iMessage, so the
                    // catch below can still build a T02 negative receipt addressed from it.
                    throw new FatalAndNegativeAppRecException(sve.ToString(), "T02");
                }

                MessageValidator.Validate(iMessage, acceptInvalidSSN);

                // For messages that support application receipts, the identifiers of the
                // destination organisation, followed by those of the destination integration, are
                // handed to the message as its own organisation idents.
                if (iMessage is IAppRecSupport)
                {
                    // Set organisation identifiers from sender org used on this ServiceInstance
                    var orgIdents = new List<OrganizationIdent>();

                    foreach (var idn in message.DestinationOrg.Org.OrgIdents)
                    {
                        orgIdents.Add(new OrganizationIdent() {TypeId = idn.TypeId, IdentValue = idn.Ident});
                    }

                    // IntegrationIdents is used to extract org identifiers in MeldOrg (required by the SkjemautfyllerUS specification)
                    foreach (var idn in message.DestinationIntegration.Integration.IntegrationIdents)
                    {
                        orgIdents.Add(new OrganizationIdent() { TypeId = idn.TypeId, IdentValue = idn.Ident });
                    }

                    ((IAppRecSupport) iMessage).SetMyOrganizationIdents(orgIdents);
                }

                // re-filter stream as the passed log might be a log filter.
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Suppress))
                {
                    // The Suppress scope runs SaveMessage outside any caller transaction, so the
                    // client application's work does not take part in it.
                    messageStream.Position = 0;
                    appRec = Adapter.SaveMessage(conversationId, iMessage, messageStream, new Log4NetWrapper(log), acceptInvalidSSN);
                }

                log.Info(string.Format("Successfully saved message id ({0}) to the client application.", message.Message.MessageId));
            }
            catch (FatalMessageHandlingException e)
            {
                // Only FatalMessageHandlingException is caught here; other exception types leave
                // this method untouched.
                log.Fatal(string.Format("Failed to save message id ({0}) to client system because something was wrong with the message itself.", message.Message.MessageId ), e);

                // CREATE NEGATIVE APPREC
                if (e is FatalAndNegativeAppRecException)
                {
                    var ee = (FatalAndNegativeAppRecException) e;
                    CreateNegativeAppRec(ee, iMessage, out applicationReceipts, log);

                    // The negative receipts, possibly null, are carried by the thrown exception.
                    throw new NegativeAppRecBubblerException(applicationReceipts, ee);
                }

                // Fatal errors without an apprec code are rethrown with their original stack.
                throw;
            }

            // SaveMessage may return no receipt handler, and the method then finishes with
            // applicationReceipts still null.
            if (appRec != null)
            {
                CreateAppRec(appRec, out applicationReceipts, log);
            }
            else
            {
                log.Info("No apprec was returned from SaveMessage (appRec == null)");
            }

            log.Info(string.Format ("Successfully processed message id ({0}).", message.Message.MessageId));
        }

        /// <summary>
        /// A null message or one without receipt support leaves applicationReceipts null, and
        /// failures while building the receipt are logged rather than thrown.
        /// </summary>
        private static void CreateNegativeAppRec(FatalAndNegativeAppRecException appRecException, IMessage iMessage, out List<ApplicationReceipt> applicationReceipts, ILog log)
        {
            applicationReceipts = null;

            try
            {
                if (iMessage == null)
                {
                    log.Info("Message was null when trying to generate a negative apprec, no negative receipt will be created.");
                    return;
                }

                if (!(iMessage is IAppRecSupport))
                {
                    log.Info("Message does not support application receipts, no negative receipt will be created.");
                    return;
                }

                var ars = (IAppRecSupport)iMessage;

                var appRec = GenerateNegativeAppRec(appRecException.AppRecError.__V, ars, iMessage);
                CreateAppRec(appRec, out applicationReceipts, log);

                log.Info(string.Format("Sent negative AppRec with error code ({0}), error message ({1}).", appRecException.AppRecError.__V, appRecException.AppRecError.__DN));
            }
            catch (Exception genException)
            {
                log.Error("Caught exception while trying to generate and send a negative apprec.", genException);
            }
        }

        /// <summary>
        /// Builds a handler for the same message type and version as the original. It records one
        /// negative apprec stamped with this application's name, version and the local time, and
        /// adds one error with the given code and no text. It then lets the original message fill
        /// in sender, receiver and original message id.
        /// </summary>
        private static IAppRecHandler GenerateNegativeAppRec(string errorCode, IAppRecSupport ars, IMessage message)
        {
            var appRec = AppRecCommon.CreateHandler(message.MessageType, message.MessageVersion);
            appRec.AddAppRec(CommonTools_v1.ApplicationData.ApplicationName, CommonTools_v1.ApplicationData.ApplicationVersion, DateTime.Now, AppRecCommon.AppRecStatus.Negativ);
            appRec.AddError(errorCode, null);

            ars.SetAppRecSender(appRec);
            ars.SetAppRecReceiver(appRec);
            ars.SetOriginalMsgId(appRec);

            return appRec;
        }

        /// <summary>
        /// On success the list holds exactly one receipt of type APPREC carrying the serialized
        /// bytes. If serialization fails, the error is logged and the list is left empty, not null.
        /// </summary>
        private static void CreateAppRec(IAppRecHandler appRec, out List<ApplicationReceipt> applicationReceipts, ILog log)
        {
            applicationReceipts = null;

            try
            {
                if (appRec != null)
                {
                    applicationReceipts = new List<ApplicationReceipt>();

                    // create AppRec application receipt
                    var appRecApplicationReceipt = new ApplicationReceipt();

                    var arStream = appRec.SerializeMessage();
                    appRecApplicationReceipt.Message = CommonTools_v1.ByteArrayStream.ReadFromStream(arStream);
                    appRecApplicationReceipt.MessageType = "APPREC";

                    applicationReceipts.Add(appRecApplicationReceipt);
                }
            }
            catch (Exception e)
            {
                log.Error("Failed to send AppRec.", e);
            }
        }

        /// <summary>
        /// Wraps a single recipient ident so it gets the same filtering; for example, a TypeId of
        /// orgnr comes back as ENH.
        /// </summary>
        protected ObservableCollection<ULident> CleanUpIdents(string recipientId, string recipientsIdType)
        {
            var v = new List<ULident>();

            var identRecipient = new ULident()
            {
                Ident = recipientId,
                TypeId = recipientsIdType
            };

            v.Add(identRecipient);
            return CleanUpIdents(v);
        }
        protected ObservableCollection<ULident> CleanUpIdents(IList<ULident> v)
        {
            if (v == null)
            {
                return new ObservableCollection<ULident>();
            }

            // clone it
            var idents = new ObservableCollection<ULident>(v);

            // Walking backwards lets RemoveAt drop an item without shifting any index that is
            // still to be visited.
            for (int i = idents.Count - 1; i >= 0; i-- )
            {
                string idType = idents[i].TypeId;
                string ident = idents[i].Ident;

                // remove empty ident or type
                if (idType == null || ident == null || string.IsNullOrEmpty(idType.Trim()) || string.IsNullOrEmpty(ident.Trim()))
                {
                    idents.RemoveAt(i);
                    continue;
                }

                // remove local idents if they are invalid
                int ti;
                // Example: TypeId Local with ident -3 parses to a negative number and is removed,
                // while ident 12 or a non-numeric ident is kept.
                if (idType.ToLower() == "local" && int.TryParse(ident, out ti) && ti < 0)
                {
                    idents.RemoveAt(i);
                    continue;
                }

                // Fix incorrect id types
                if (idType.ToLower() == "orgnr")
                {
                    // Type comparisons ignore case, so ORGNR or OrgNr become ENH and her becomes
                    // HER; other types are kept as given.
                    idents[i].TypeId = "ENH";
                }


                if (idType.ToLower() == "her")
                {
                    idents[i].TypeId = "HER";
                }
            }

            return idents;
        }

        public void Dispose()
        {
        }
    }
}
