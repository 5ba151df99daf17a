/*
 * Builds the module menu and switches between modules. Each added module gets a button, and its
 * main and left frames are registered in the two frame stacks under its module id. Clicking a
 * button displays both frames for that id and raises ModuleLoaded. ShowModule selects a module
 * from code by raising a Click event on the matching button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;


namespace Galbemex.Samhandling.Link.LinkGUI.Core
{
    /// <summary>
    /// Interaction logic for MainModuleSelector.xaml
    /// </summary>
    public partial class MainModuleSelector
    {


        private readonly StackWidget _mainFrameStack;
        private readonly StackWidget _leftFrameStack;


        public event EventHandler<ModuleLoadedEventArgs> ModuleLoaded;


        public MainModuleSelector(StackWidget mainFrameStack, StackWidget leftFrameStack)
        {
            _mainFrameStack = mainFrameStack;
            _leftFrameStack = leftFrameStack;

            InitializeComponent();
            
        }

 
        public void AddModule(IGUIModule module)
        {

            var button = new ModuleButton(module.ModuleId, _mainFrameStack);
            // Both the outer control and its inner button are named with the module id: the click
            // handler reads the id from the inner button's Name, and ShowModule matches on the
            // outer Name.
            button.Name = module.ModuleId;
            button.tbModuleName.Text = module.ModuleName;
            button.btModuleButton.Name = module.ModuleId;
            button.HorizontalAlignment = HorizontalAlignment.Stretch;
            button.btModuleButton.Click += OnModuleButtonClick;
            button.imgModuleIcon.Source = module.Icon.Source;

            layout.Children.Add(button);
            _mainFrameStack.AddWidget(module.ModuleId, module.MainFrame);
            _leftFrameStack.AddWidget(module.ModuleId, module.LeftFrame);
        }


        private void OnModuleButtonClick(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            string moduleId = button.Name;

            _mainFrameStack.Display(moduleId);
            _leftFrameStack.Display(moduleId);

            OnModuleLoaded(new ModuleLoadedEventArgs(moduleId));
        }

        public void ShowModule(string moduleName)
        {
            foreach(ModuleButton button in layout.Children)
            {
                if (button.Name == moduleName)
                {
                    // Raising the routed Click rather than calling Display directly makes the
                    // switch go through the button's Click handlers; a name that matches no button
                    // does nothing.
                    var e = new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent);
                    button.Button.RaiseEvent(e);
                }
                
            }
        }


        protected virtual void OnModuleLoaded(ModuleLoadedEventArgs e)
        {
            var handler = ModuleLoaded;
            if (handler != null)
                handler(this, e);
        }

    }





}
