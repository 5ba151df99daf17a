using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using System.IdentityModel.Selectors;
using System.Net;
using Microsoft.ServiceModel.Samples;

namespace Galbemex.Samhandling.Link.LinkBusiness.Webservice
{
    public class FactoryBusinessWebservice
    {

		static private List<int> noarkServerPortList;

		public static void SetBindingDefaults(BasicHttpBinding b)
		{
			// Max size of any string, xml tagname, number and such. Pure guts to cover big stuff (like xml save requests) : 

			b.ReaderQuotas.MaxDepth = int.MaxValue;
			b.ReaderQuotas.MaxStringContentLength = int.MaxValue;
			b.ReaderQuotas.MaxArrayLength = int.MaxValue;
			b.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
			b.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

			// ASP.NET's maximum buffer size and maximum size for messages received by ASP.NET applications is approximately 2 GB, and, therefore, you must ensure that the amounts of memory allocated for the message buffers, not exceed 2 GB. But remains the technical restraints of the webserver (IIS) deciding what messages are actually allowed to pass through.
			b.MaxBufferPoolSize = 2147483647L; // =max 32bit int
			b.MaxBufferSize = int.MaxValue; // =max 32bit int
			b.MaxReceivedMessageSize = 2147483647L; // =max 32bit int

			b.CloseTimeout = new TimeSpan(0, 0, 5);
			b.OpenTimeout = new TimeSpan(0, 0, 10);
			b.ReceiveTimeout = new TimeSpan(0, 0, 10);
			b.SendTimeout = new TimeSpan(0, 0, 10);
		}

		public static void AddThrottlingDefaults(ServiceHost host)
		{
			// Throttling/multithreading settings are disabled when/if they're set in Web.config, which they are not for some reason, in either the 2.0 or 3.0 framework. Basic http binding .NET will do all it can to only use 1 thread at a time, (even though they can run multithreaded, say because they both use the same DLL? cant explain it) here's a workaround to enable asynchronous processing for more than 1 client at a time: 

			ServiceThrottlingBehavior s = new ServiceThrottlingBehavior();

            s.MaxConcurrentCalls = 10;
            s.MaxConcurrentInstances = int.MaxValue;
            s.MaxConcurrentSessions = 10;
			host.Description.Behaviors.Add(s);
		}

		public static Uri GetLocalUri(int port, string path) {
			if (path == null) {
				path = string.Empty;
			}

			return new Uri(String.Format("http://{0}:{1}/{2}", Dns.GetHostName(), port, path));
		}

        public static ServiceHost CreateNoarkServer(Uri url, ULDBConnection connection) {
			if (noarkServerPortList == null) {
				noarkServerPortList = new List<int>();
			}

			if (noarkServerPortList.Contains(url.Port)) {
				return null;
			}

			lock (BusinessWebservice.lockObject) {
				if (BusinessWebservice.cachedConnectionInfoDB == null) {
					BusinessWebservice.cachedConnectionInfoDB = new Dictionary<int, string>();
				}
				BusinessWebservice.cachedConnectionInfoDB.Add(url.Port, connection.CreateConnectionString());
			}

			noarkServerPortList.Add(url.Port);

			ServiceHost host = new ServiceHost(typeof(BusinessWebservice), url);
			FactoryBusinessWebservice.AddThrottlingDefaults(host);

			host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = false;

			//  Create a BasicHttpBinding.
			BasicHttpBinding binding = new BasicHttpBinding();
			FactoryBusinessWebservice.SetBindingDefaults(binding);
			ServiceEndpoint endpoint = host.AddServiceEndpoint(typeof(INoarkExchange), binding, "/");
			// Mono does not take the contract's behaviour from its attribute.
			if (endpoint.Contract.Behaviors.Find<DispatchByBodyBehaviorAttribute>() == null) {
				endpoint.Contract.Behaviors.Add(new DispatchByBodyBehaviorAttribute());
			}

			return host;
		}

        public static ServiceHost createWebserviceServer(ULServerConfig config) {
			lock (BusinessWebservice.lockObject) {
				if (BusinessWebservice.cachedConnectionInfoDB == null) {
					BusinessWebservice.cachedConnectionInfoDB = new Dictionary<int, string>();
				}
				BusinessWebservice.cachedConnectionInfoDB.Add(config.WSServerConfig.Port, config.ULDBConnection.CreateConnectionString());
			}

			string url = String.Format("http://{0}:{1}/", Dns.GetHostName(), config.WSServerConfig.Port);

			Uri uri = new Uri(url);
			ServiceHost host = new ServiceHost(typeof(BusinessWebservice), uri);

			//  Create a BasicHttpBinding.
			BasicHttpBinding binding = new BasicHttpBinding();
			binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
			binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

			FactoryBusinessWebservice.SetBindingDefaults(binding);

			ServiceCredentials serviceCredentials = new ServiceCredentials();
			CustomUserNamePasswordValidator validator = new CustomUserNamePasswordValidator();
			serviceCredentials.UserNameAuthentication.UserNamePasswordValidationMode = System.ServiceModel.Security.UserNamePasswordValidationMode.Custom;
			serviceCredentials.UserNameAuthentication.CustomUserNamePasswordValidator = validator;
			host.Description.Behaviors.Add(serviceCredentials);

			FactoryBusinessWebservice.AddThrottlingDefaults(host);

			host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;

			//Allow methods in IGalbemexLinkService to be called from clients.
			host.AddServiceEndpoint(typeof(IGalbemexLinkService), binding, "/");

			host.AddServiceEndpoint(typeof(IExternalClientWebserviceCompability), binding, "/");

			host.AddServiceEndpoint(typeof(IAddRegService), binding, "/");

			//Expose IMetadataExchange endpoint in order to allow clients to retrieve the service description at runtime.
			ServiceMetadataBehavior smb = new ServiceMetadataBehavior();
			smb.HttpGetEnabled = true;
			host.Description.Behaviors.Add(smb);
			Binding mexBinding = MetadataExchangeBindings.CreateMexHttpBinding();
			host.AddServiceEndpoint(typeof(IMetadataExchange), mexBinding, "/mex");

			return host;
		}
	}
}
