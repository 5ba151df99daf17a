namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

    /// <summary>
    /// Provides a mechanisme for creating com handlers customized for specific instances.
    /// </summary>
    /// <remarks>To configure a factory, set the "CustomComHandlerFactory" item in the properties table
    /// to the fully qualified name of your factory class, including the assembly</remarks>
    public interface ICustomComHandlerFactory
    {
        /// <summary>
        /// Creates an input handler that can receive data for an input endpoint
        /// </summary>
        /// <param name="inputEndpoint">The input endpoint to create a handler for.</param>
        /// <returns>An input handler instance or null if the endpoint is unknown or to be handled by a default handler.</returns>
        IInputHandler GetInputHandler(IInputEndpoint inputEndpoint);

        /// <summary>
        /// Create an output handler to send data.
        /// </summary>
        /// <param name="adapter">The type of output needed</param>
        /// <returns>Any avaiable output handler or null if the endpoint is unknown or to be handled by a default handler.</returns>
        IOutputHandler GetOutputHandler(ULAdapterSatellite adapter);
    }
}
