/*
 * Contract for modules in this namespace exposing a name and an id.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    interface IDriftModule
    {
        string ModuleName
        { get; }

        string ModuleId
        { get; }
    }
}
