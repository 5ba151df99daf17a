using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon
{
    /// <summary>
    /// Host factory of the services (the Factory of their .svc files). Mono's ServiceHost takes only
    /// ServiceBehaviorAttribute from the service class; this adds the class's behavior attributes
    /// of ServiceCommon (ErrorBehavior, OperationInvoker), as .NET's ServiceHost does.
    /// </summary>
    public class ServiceHostFactory : System.ServiceModel.Activation.ServiceHostFactory
    {
        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            return AddBehaviors(base.CreateServiceHost(serviceType, baseAddresses));
        }

        public static ServiceHost AddBehaviors(ServiceHost host)
        {
            foreach (IServiceBehavior behavior in host.Description.ServiceType.GetCustomAttributes(typeof(IServiceBehavior), true))
            {
                if (behavior.GetType().Assembly == typeof(ServiceHostFactory).Assembly && !host.Description.Behaviors.Contains(behavior.GetType()))
                {
                    host.Description.Behaviors.Add(behavior);
                }
            }
            return host;
        }
    }
}
