using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    /// <summary>
    /// Adds an error handler of the given type to every channel of the service.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ErrorBehaviorAttribute : Attribute, IServiceBehavior
    {
        public ErrorBehaviorAttribute(Type errorHandlerType)
        {
            ErrorHandlerType = errorHandlerType;
        }

        public Type ErrorHandlerType { get; private set; }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            IErrorHandler handler = (IErrorHandler)Activator.CreateInstance(ErrorHandlerType);
            foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
            {
                ((ChannelDispatcher)dispatcher).ErrorHandlers.Add(handler);
            }
        }
    }

    /// <summary>
    /// Logs each error and turns every exception that is not already a fault into a
    /// FaultException&lt;FaultDetail&gt;, its detail named as the FaultDetail data contract (Mono's
    /// client reads a fault detail by that name). An exception the invoker wrapped in a
    /// TargetInvocationException is unwrapped first.
    /// </summary>
    public class ErrorHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            Log.Error("Error in service call.", error);
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (error is TargetInvocationException && error.InnerException != null)
            {
                error = error.InnerException;
            }
            if (error is FaultException)
            {
                return;
            }

            FaultDetail detail = new FaultDetail { ErrorType = error.GetType().Name, Message = error.Message };
            MessageFault messageFault = MessageFault.CreateFault(FaultCode.CreateSenderFaultCode(null), new FaultReason(error.Message), detail);
            fault = Message.CreateMessage(version, messageFault, null);
        }
    }
}
