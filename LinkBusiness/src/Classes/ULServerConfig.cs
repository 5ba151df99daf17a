using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// The Link server's settings file (galbemex_samhandling_link.config), read and written as
    /// XML by ULConfigHandler: the database, the web service, the scheduler and the address
    /// register service.
    /// </summary>
    [Serializable]
    public class ULServerConfig
    {
        public ULServerConfig()
        {
            ULDBConnection = new ULDBConnection();
            WSServerConfig = new WSServerConfig();
            SchedulerConfig = new SchedulerConfig();
            AddRegServerConfig = new AddRegServerConfig();
        }

        public ULDBConnection ULDBConnection { get; set; }

        public WSServerConfig WSServerConfig { get; set; }

        public SchedulerConfig SchedulerConfig { get; set; }

        public AddRegServerConfig AddRegServerConfig { get; set; }
    }

    /// <summary>
    /// The admin web service (IGalbemexLinkService) the server hosts when StartWSServer is set.
    /// </summary>
    [Serializable]
    public class WSServerConfig
    {
        public WSServerConfig()
        {
            Port = 8000;
        }

        public int Port { get; set; }

        public bool StartWSServer { get; set; }
    }

    /// <summary>
    /// How often the scheduler looks for due entries.
    /// </summary>
    [Serializable]
    public class SchedulerConfig
    {
        public SchedulerConfig()
        {
            PollTimeSeconds = 10;
        }

        public int PollTimeSeconds { get; set; }
    }

    /// <summary>
    /// The address register service the server hosts for the GUI.
    /// </summary>
    [Serializable]
    public class AddRegServerConfig
    {
        public AddRegServerConfig()
        {
            Port = 8001;
        }

        public int Port { get; set; }
    }
}
