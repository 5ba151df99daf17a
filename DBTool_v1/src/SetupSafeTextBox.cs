namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    using System.Windows.Controls;

    /// <summary>
    /// The text box of the connection forms.
    /// </summary>
    public class SetupSafeTextBox : TextBox
    {
    }
}
