using System;

namespace Galbemex.Samhandling.Link
{
    /// <summary>
    /// The name the Link server is registered and shown under, as a service and in its log window.
    /// </summary>
    public static class ULServiceName
    {
        public const String SERVICE_NAME = "Galbemex Samhandling Link";
    }
}
