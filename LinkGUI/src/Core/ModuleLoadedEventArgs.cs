using System;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// Names the module the shell has just shown.
    /// </summary>
    public class ModuleLoadedEventArgs : EventArgs
    {
        public ModuleLoadedEventArgs(string moduleId)
        {
            ModuleId = moduleId;
        }

        public string ModuleId { get; private set; }
    }
}
