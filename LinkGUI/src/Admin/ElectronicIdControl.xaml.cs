/*
 * Lets the user edit a list of electronic identifiers kept in an ObservableCollection supplied by
 * the caller. The field holds that same reference, so every add and remove made here changes the
 * caller's collection directly. The constructor publishes the collection, the identifier types
 * fetched from the web service and the allowZeroIdents flag as resources before the markup loads.
 * It then adds one empty row unless an empty list is allowed. Row buttons add and remove entries,
 * initialization handlers clear stale validation marks, and Validate checks the list view. When a
 * value box loses focus next to a type combo set to "ENH", ENHChanged is raised.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for ElectronicIdControl.xaml
    /// </summary>
    public partial class ElectronicIdControl : ICustomControlValidation
    {
        /// <summary>
        /// Raised from the value box's lost-focus handler, passing on that focus event's arguments,
        /// when the row's type is "ENH".
        /// </summary>
        public event EventHandler<KeyboardFocusChangedEventArgs> ENHChanged;

        private readonly ObservableCollection<ULident> _electronicIdCollection;
        private readonly ObservableCollection<ULidType> _electronicIdTypeCollection;

        public ElectronicIdControl(ObservableCollection<ULident> electronicIdCollection) : this(electronicIdCollection, false)
        {
        }

        public ElectronicIdControl(ObservableCollection<ULident> electronicIdCollection, bool allowZeroIdents)
        {
            _electronicIdCollection = electronicIdCollection;
            // Identifier types come from a web service call made each time a control is
            // constructed.
            _electronicIdTypeCollection = ULDataSources.WebService.getIdTypes();

            // These are added before InitializeComponent so the markup can resolve the keys while
            // it loads.
            Resources.Add("allowZeroIdents", allowZeroIdents);
            Resources.Add("electronicIdCollection", _electronicIdCollection);
            Resources.Add("electronicIdTypeCollection", _electronicIdTypeCollection);

            InitializeComponent();

            // With allowZeroIdents false, an empty list starts with one blank row to fill in.
            if (!allowZeroIdents && _electronicIdCollection.Count == 0)
            {
                AddListItem();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // diff is the height the control uses outside the list. For example, a control 300
            // high with a list 200 high gives 100, and a parent 500 high then caps the list at
            // 400, so the whole control fits in its parent.
            var diff = ActualHeight - ElectronicIdListView.ActualHeight;
            ElectronicIdListView.MaxHeight = (double) Parent.GetValue(ActualHeightProperty) - diff;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var emptyItem = new ULident();

            // Contains uses ULident's equality; if an item equal to a blank ULident is already
            // present, no second one is added.
            if (_electronicIdCollection.Contains(emptyItem))
            {
                ElectronicIdListView.ScrollIntoView(emptyItem);
                return;
            }
            
            var newItem = AddListItem();
            ElectronicIdListView.ScrollIntoView(newItem);
        }

        private ULident AddListItem()
        {
            var emptyItem = new ULident();
            _electronicIdCollection.Add(emptyItem);
            return emptyItem;
        }

        //listview removebutton click event
        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button) sender;
            // Each row's remove button has that row's ULident as its DataContext.
            var item = (ULident) button.DataContext;
            _electronicIdCollection.Remove(item);
        }

        private void TextBox_Initialized(object sender, EventArgs e)
        {
            var tb = (TextBox) sender;
            var binding = tb.GetBindingExpression(TextBox.TextProperty);
            if (binding != null)
            {
                // Clears errors already attached to the Text binding, so a newly created row is
                // not marked invalid before the user types.
                Validation.ClearInvalid(binding);
            }
        }

        private void ComboBox_Initialized(object sender, EventArgs e)
        {
            var filterComboBox = (ComboBox) sender;
            var binding = filterComboBox.GetBindingExpression(Selector.SelectedValueProperty);
            if (binding != null)
            {
                // Does the same for the type selection's binding.
                Validation.ClearInvalid(binding);
            }
        }

        public bool Validate()
        {
            return WindowValidator.ValidateVisual(ElectronicIdListView);
        }

        protected virtual void OnENHChanged(KeyboardFocusChangedEventArgs e)
        {
            // Copying the delegate first avoids a null call if the last handler unsubscribes after
            // the check.
            var handler = ENHChanged;
            if (handler != null)
                handler(this, e);
        }

        private void _xElectronicIdValueTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var textBox = (FrameworkElement) sender;
            // Only boxes placed directly in a DockPanel are handled, because the row's type combo
            // is looked up among that panel's children.
            if (!(textBox.Parent is DockPanel))
            {
                return;
            }
            var dockpanel = (DockPanel) textBox.Parent;
            if (dockpanel == null)
            {
                return;
            }
            foreach (var uiElement in dockpanel.Children)
            {
                if (!(uiElement is ComboBox))
                {
                    continue;
                }
                
                var comboBox = (ComboBox) uiElement;
                // The event fires once for each combo in the panel with this name whose selected
                // value equals "ENH".
                if (comboBox.Name != "_xElectronicIdTypeCollectionComboBox" ||
                    comboBox.SelectedValue == null ||
                    !comboBox.SelectedValue.Equals("ENH"))
                {
                    continue;
                }
                
                OnENHChanged(e);
            }
        }

    }
}
