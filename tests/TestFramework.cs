using System.Configuration;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: Xunit.TestFramework("Tests.TestFramework", "Tests")]

namespace Tests
{
    /// <summary>
    /// xunit's own framework, which first reads the WCF and DataContractSerializer configuration sections once. Mono's
    /// configuration system fills its section collections on first use without a lock, so test
    /// classes that ran side by side and made their first WCF host or channel at the same moment
    /// failed there ("Item has already been added", "Collection was modified").
    /// It also points Mono's registry at this checkout before any test touches it: Mono keeps the
    /// store it first used, and the programs the tests start read the one the variable names.
    /// </summary>
    public class TestFramework : XunitTestFramework
    {
        public TestFramework(IMessageSink messageSink) : base(messageSink)
        {
            System.Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "registry"));
            foreach (string section in new[] { "services", "client", "bindings", "behaviors", "extensions", "commonBehaviors", "diagnostics", "standardEndpoints", "serviceHostingEnvironment", "protocolMapping" })
                ConfigurationManager.GetSection("system.serviceModel/" + section);
            ConfigurationManager.GetSection("system.runtime.serialization/dataContractSerializer");
        }
    }
}
