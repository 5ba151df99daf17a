/*
 * Makes a WCF service choose the operation from the qualified name of the request body's first
 * element instead of from the action. The contract behavior maps each operation's first body part
 * to the operation name, installs the selector, and adds an inspector. When the inspector has
 * stored a buffered copy in a message property, the selector reads the name from a fresh copy of
 * that buffer. Otherwise it reads the live body and hands back a rebuilt message, since reading
 * consumes the body. Unmapped names select null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

namespace Microsoft.ServiceModel.Samples
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    sealed class DispatchByBodyBehaviorAttribute : Attribute, IContractBehavior
    {
        #region IContractBehavior Members
        /// <summary>
        /// Only the dispatch side is changed; binding parameters, the client side and validation
        /// are left as they are.
        /// </summary>
        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            Dictionary<XmlQualifiedName, string> dispatchDictionary = new Dictionary<XmlQualifiedName, string>();
            // Each operation must have a first message with at least one body part, or the
            // indexing throws. Two operations with the same element name and namespace make Add
            // throw ArgumentException.
            foreach (OperationDescription operation in contractDescription.Operations)
            {
                // An operation whose first part is element Ping in namespace urn:a maps
                // {urn:a}Ping to that operation's name.
                XmlQualifiedName opName = new XmlQualifiedName(operation.Messages[0].Body.Parts[0].Name, operation.Messages[0].Body.Parts[0].Namespace);
                dispatchDictionary.Add(opName, operation.Name);
            }
            dispatchRuntime.OperationSelector = new DispatchByBodyElementOperationSelector(dispatchDictionary);
            // The inspector and the selector share the property key BodyBufferInspector.Name.
            dispatchRuntime.MessageInspectors.Add(new BodyBufferInspector());
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {
        }
        #endregion
    }

    class DispatchByBodyElementOperationSelector : IDispatchOperationSelector
    {
        Dictionary<XmlQualifiedName, string> dispatchDictionary;
        public DispatchByBodyElementOperationSelector(Dictionary<XmlQualifiedName, string> dispatchDictionary)
        {
            this.dispatchDictionary = dispatchDictionary;
        }

        /// <summary>
        /// Builds a message over a reader already positioned at the old body, keeping the same
        /// version and action and copying the properties. The old message's body can be read only
        /// once, so this copy is needed.
        /// </summary>
        Message CreateMessageCopy(Message message, XmlDictionaryReader body)
        {
            Message newMessage = Message.CreateMessage(message.Version, message.Headers.Action, body);
            newMessage.Headers.CopyHeaderFrom(message, 0);
            newMessage.Properties.CopyProperties(message.Properties);
            return newMessage;
        }

        #region IDispatchOperationSelector Members
        public string SelectOperation(ref Message message)
        {
            XmlDictionaryReader body;
            object buffer;
            if (message.Properties.TryGetValue(BodyBufferInspector.Name, out buffer))
            {
                // Mono runs the message inspectors before it selects, and drops the message handed
                // back here: the name is read from a copy of the buffered request instead.
                body = ((MessageBuffer)buffer).CreateMessage().GetReaderAtBodyContents();
                // MoveToContent skips whitespace and comments so that LocalName names the body's
                // first element.
                body.MoveToContent();
                return Select(new XmlQualifiedName(body.LocalName, body.NamespaceURI));
            }
            // Reading the body leaves the original message unusable, so the by-ref message is
            // replaced with a copy built on the same reader.
            body = message.GetReaderAtBodyContents();
            XmlQualifiedName opName = new XmlQualifiedName(body.LocalName, body.NamespaceURI);
            message = CreateMessageCopy(message, body);
            return Select(opName);
        }

        /// <summary>
        /// Returns null when the qualified name is not in the map.
        /// </summary>
        string Select(XmlQualifiedName opName)
        {
            if (dispatchDictionary.ContainsKey(opName))
            {
                return dispatchDictionary[opName];
            }
            else
            {
                return null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Keeps the request in a buffer, in a property of the message it hands on, where the selector
    /// reads it on Mono, which runs the inspectors before it selects the operation.
    /// </summary>
    class BodyBufferInspector : IDispatchMessageInspector
    {
        /// <summary>
        /// Key under which the buffer is stored. SelectOperation looks for the same key.
        /// </summary>
        public const string Name = "DispatchByBodyBuffer";

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // The check keeps a message that already carries the property from being buffered
            // twice.
            if (!request.Properties.ContainsKey(Name))
            {
                // int.MaxValue sets no practical size cap on the buffer. Buffering consumes the
                // original, so request is replaced by a message created from the buffer.
                MessageBuffer buffer = request.CreateBufferedCopy(int.MaxValue);
                request = buffer.CreateMessage();
                request.Properties[Name] = buffer;
            }
            // No correlation state is returned, since BeforeSendReply does nothing.
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }
    }
}
