/*
 * Defines admin enums for context-menu commands, dialog mode and state, and I/O direction, plus
 * interfaces for a named module and list validation.
 */
namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public enum ContextMenuCommandsEnum
    {
        Delete,
        AddIntegrations,
        AddExternalPartners,
        AddChildRouting,
        AddRoutingNode
    }
    public enum DialogMode
    {
        Add,
        Edit
    }
    public enum DialogState
    {
        Add,
        Edit
    }

    internal interface IAdminModule
    {
        string ModuleName { get; }
        string ModuleId { get; }
    }

    public enum IODirection
    {
        Input = 1,
        Output = 2,
        /// <summary>
        /// Its value 3 equals Input (1) | Output (2).
        /// </summary>
        InputOutput = 3
    }

    public interface IValidator
    {
        bool Validate(string list);
        bool ValidateSemicolonSeparatedList(string list);

    }
}
