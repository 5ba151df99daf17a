using Galbemex.Common.NHNAdrReg;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// What the screens share after login: the logged-in backend, the address register connection
    /// and the modules the backend has enabled.
    /// </summary>
    public static class ULDataSources
    {
        public static IGalbemexLinkService WebService { get; set; }

        public static NHNConnectionService NhnConnectionService { get; set; }

        public static ULAppCache AppCache { get; set; }

        /// <summary>
        /// Sets the logged-in backend and reads from it what the screens share.
        /// </summary>
        public static void Init(IGalbemexLinkService webService)
        {
            WebService = webService;
            string userName;
            string password;
            webService.GetHerRegistryLogin(out userName, out password);
            NhnConnectionService = new NHNConnectionService
            {
                ConnectionParameters = new LinkAddressRegistryGuiConnectionParameters(webService.GetHerRegistryUrl(), userName, password)
            };
            // The HER register search controls search through the backend when it serves them.
            SearchClient.Client = webService as IAddRegService;
            AppCache = new ULAppCache
            {
                AppModules = new ULAppModules { PermanentDeleteMessage = webService.getModule(enumModuleType.PermanentDelete) }
            };
        }
    }

    public class ULAppCache
    {
        public ULAppModules AppModules { get; set; }
    }

    public class ULAppModules
    {
        public ULModule PermanentDeleteMessage { get; set; }
    }
}
