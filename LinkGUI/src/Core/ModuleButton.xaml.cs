/*
 * Pairs a module's id with the main frame stack it belongs to, and gives callers the inner button
 * so they can handle its clicks.
 */
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// The shell's button for one module: its icon and name.
    /// </summary>
    public partial class ModuleButton : UserControl
    {
        public ModuleButton(string moduleId, StackWidget mainFrameStack)
        {
            InitializeComponent();
            ModuleId = moduleId;
            MainFrameStack = mainFrameStack;
        }

        public string ModuleId { get; private set; }

        public StackWidget MainFrameStack { get; private set; }

        public Button Button
        {
            // Returns the button from the markup itself, so handlers attached to it fire on the
            // real clicks.
            get { return btModuleButton; }
        }
    }
}
