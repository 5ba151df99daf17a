/*
 * Authenticates each call to the service before its operation runs. Validate adds this same
 * attribute as an operation behavior to every operation of every endpoint. ApplyDispatchBehavior
 * then wraps each operation's invoker in SessionInvoker. At synchronous invoke and at asynchronous
 * begin, SessionInvoker reads the token header and the caller's address, gets a user and session
 * from UserDirectory, and puts them on the service instance. The operation runs only after that.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    /// <summary>
    /// Authenticates every operation of the service before it runs: the caller's session token,
    /// sent in the SOAP header SessionToken (namespace http://services.example/samhandling/), and
    /// the caller's address are checked by UserDirectory.AuthenticateWebservice, and the user and
    /// session found are set on the service instance (IServiceBase).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class OperationInvokerAttribute : Attribute, IServiceBehavior, IOperationBehavior
    {
        public const string TokenHeaderName = "SessionToken";
        public const string TokenHeaderNamespace = "http://services.example/samhandling/";

        /// <summary>
        /// Each operation of the service gets this attribute as an operation behavior, which
        /// wraps its invoker when the dispatcher is built.
        /// </summary>
        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // Behaviors is a collection keyed by type, so adding a second behavior of this type
            // would throw. The check skips an operation that already has one, such as an operation
            // whose contract several endpoints share.
            foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints)
                foreach (OperationDescription operation in endpoint.Contract.Operations)
                    if (!operation.Behaviors.Contains(typeof(OperationInvokerAttribute)))
                        operation.Behaviors.Add(this);
        }

        /// <summary>
        /// Only the service Validate and the operation ApplyDispatchBehavior do work. The other
        /// interface members are left empty.
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // The dispatcher's invoker is kept as the inner invoker, so the operation still runs
            // through it once authentication has passed.
            dispatchOperation.Invoker = new SessionInvoker(dispatchOperation.Invoker);
        }

        /// <summary>
        /// Forwards every member to the wrapped invoker. Invoke and InvokeBegin first run the
        /// authentication.
        /// </summary>
        private class SessionInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker _inner;

            public SessionInvoker(IOperationInvoker inner)
            {
                _inner = inner;
            }

            public bool IsSynchronous
            {
                get { return _inner.IsSynchronous; }
            }

            public object[] AllocateInputs()
            {
                return _inner.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                // The service class must implement IServiceBase, as ServiceBase does. The cast
                // runs before Authenticate, so a failed cast is not wrapped in
                // TargetInvocationException.
                Authenticate((IServiceBase)instance);
                return _inner.Invoke(instance, inputs, out outputs);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                // An asynchronous call is checked once, at begin. InvokeEnd only forwards.
                Authenticate((IServiceBase)instance);
                return _inner.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                return _inner.InvokeEnd(instance, out outputs, result);
            }

            /// <summary>
            /// A refusal is thrown wrapped in a TargetInvocationException, as the dispatcher's own
            /// invoker throws the operation's exceptions, so that it reaches the error handlers.
            /// </summary>
            private static void Authenticate(IServiceBase service)
            {
                try
                {
                    AuthenticateCaller(service);
                }
                catch (Exception e)
                {
                    throw new TargetInvocationException(e);
                }
            }

            private static void AuthenticateCaller(IServiceBase service)
            {
                OperationContext context = OperationContext.Current;
                // FindHeader matches both name and namespace, and returns a negative index when no
                // such header is present.
                int index = context.IncomingMessageHeaders.FindHeader(TokenHeaderName, TokenHeaderNamespace);
                if (index < 0)
                {
                    throw new Exceptions.UnknownSessionException("The call carries no session token.");
                }
                // The header's content is read back as a string.
                string token = context.IncomingMessageHeaders.GetHeader<string>(index);

                // When the message has no remote endpoint property, a null address is passed on to
                // AuthenticateWebservice.
                RemoteEndpointMessageProperty remote = context.IncomingMessageProperties.ContainsKey(RemoteEndpointMessageProperty.Name)
                    ? (RemoteEndpointMessageProperty)context.IncomingMessageProperties[RemoteEndpointMessageProperty.Name]
                    : null;

                User u;
                Session s;
                // A UserDirectory is opened for this one check and disposed before the operation
                // runs. The user and session come back through out parameters.
                using (UserDirectory ud = new UserDirectory(UserDirectory.GetConnectionString()))
                {
                    ud.AuthenticateWebservice(token, remote != null ? remote.Address : null, out u, out s);
                }
                // These lines are reached only when AuthenticateWebservice returns without
                // throwing. On a refusal, nothing is set on the service and the operation does not
                // run.
                service.User = u;
                service.Session = s;
            }
        }
    }
}
