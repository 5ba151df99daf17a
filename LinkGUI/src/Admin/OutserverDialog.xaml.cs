/*
 * Edits one outserver in a modal window whose controls are bound to a copy from Cloner.Clone
 * rather than to the caller's object. The adapter's protocol settings get their own control, added
 * to a grid. When OK is pressed and every validation in the window passes, CopyProperties runs
 * between the original and the copy, and the original is stored through the web service. A nested
 * validation rule on the "is default" checkbox binding keeps an outserver marked default when no
 * default exists or when it is the current default.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class OutserverDialog : Window
    {
        private readonly ULoutserver _originalOutserver;
        private readonly ULoutserver _clonedOutserver;

        public OutserverDialog(ULoutserver outserver, Window owner, ULoutserver defaultOutserver)
        {
            InitializeComponent();
            Owner = owner;
            _originalOutserver = outserver;
            // Binding to the clone means closing without OK leaves the caller's object untouched.
            _clonedOutserver = Cloner.Clone(outserver);
            DataContext = _clonedOutserver;

            var protocolSettingsControl = ProtocolSettingsControl.Outserver(_clonedOutserver.Adapter);
            protocolSettingsGrid.Children.Add(protocolSettingsControl);

            InitIsDefaultOutserver(_clonedOutserver, defaultOutserver);
        }

        private void InitIsDefaultOutserver(ULoutserver currentOutserver, ULoutserver defaultOutserver)
        {
            // With no default outserver yet, the edited one starts as default, so the rule below
            // can accept it.
            if (defaultOutserver == null)
                _clonedOutserver.IsDefaultOutserver = true;

            // GetBinding returns null if the checkbox has no binding on IsChecked; the rule is
            // then simply not attached.
            var defaultOutserverBinding = BindingOperations.GetBinding(checkboxIsDefault, System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty);
            if (defaultOutserverBinding != null)
                defaultOutserverBinding.ValidationRules.Add(new DefaultOutserverRule(currentOutserver, defaultOutserver));
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;

            Cloner.CopyProperties(_originalOutserver, _clonedOutserver);
            // The service returns the stored id; writing it back gives a new outserver its id,
            // which the list uses to select it.
            _originalOutserver.OutserverId = ULDataSources.WebService.storeOutserver(_originalOutserver);
            DialogResult = true;
        }

        public class DefaultOutserverRule : ValidationRule
        {
            private readonly ULoutserver _currentOutserver;
            private readonly ULoutserver _defaultOutserver;

            public DefaultOutserverRule(ULoutserver currentOutserver, ULoutserver defaultOutserver)
            {
                _currentOutserver = currentOutserver;
                _defaultOutserver = defaultOutserver;
            }

            public override System.Windows.Controls.ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
            {
                // Only unchecking is checked; a checked box always passes.
                if (!(bool)value)
                {
                    // For example, default id 5 and current id 5: unchecking fails, since no
                    // default would remain.
                    if (_defaultOutserver == null || _defaultOutserver.OutserverId == _currentOutserver.OutserverId)
                        return new System.Windows.Controls.ValidationResult(false, Properties.Resources.OutserverDialog_MustBeDefault);
                }
                return new System.Windows.Controls.ValidationResult(true, null);
            }
        }
    }
}
