/*
 * Extends ListBox with a not-empty check: an enabled, visible list whose IList ItemsSource holds
 * no items is invalid, and the element in ValidationControl is then shown. Before the first
 * Validate call every check passes and nothing is shown. After it, changes of visibility, enabled
 * state or the source collection rerun the check, so the message appears and disappears as the
 * list changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public class ListBoxNotEmptyValidation : ListBox, ICustomControlValidation
    {
        /// <summary>
        /// Keeps the collection handler from being attached twice when Loaded fires again.
        /// </summary>
        private bool collectionChangedIsHookedUp;

        /// <summary>
        /// Stays false until Validate is called, so the automatic rechecks stay silent until the
        /// first explicit check.
        /// </summary>
        private bool ValidationEnabled;


        public ListBoxNotEmptyValidation() : base ()
        {

            IsVisibleChanged += ListBoxWithValidation_IsVisibleChanged;
            IsEnabledChanged += ListBoxWithValidation_IsEnabledChanged;
            Loaded += ListBoxWithValidation_Loaded;
        }


        private void ListBoxWithValidation_Loaded(object sender, RoutedEventArgs e)
        {
            if (!collectionChangedIsHookedUp)
            {
                // Only a source that raises change notifications can be watched. The source
                // present at this Loaded event is the one followed.
                INotifyCollectionChanged notifySource = ItemsSource as INotifyCollectionChanged;
                if (notifySource != null)
                {
                    collectionChangedIsHookedUp = true;
                    notifySource.CollectionChanged += source_CollectionChanged;
                }
            }

        }

        private void source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ValidateImpl();
        }

        /// <summary>
        /// A dependency property, so markup can point the list at the element it uses as its error
        /// message.
        /// </summary>
        public static DependencyProperty ValidationControlProperty =
            DependencyProperty.Register("ValidationControl", typeof(Control), typeof(ListBoxNotEmptyValidation));


        public Control ValidationControl
        {
            get { return (Control)GetValue(ValidationControlProperty); }
            set { SetValue(ValidationControlProperty, value); }
        }

        private void ListBoxWithValidation_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ValidateImpl();
        }

        private void ListBoxWithValidation_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ValidateImpl();
        }

        public bool Validate()
        {
            ValidationEnabled = true;
            return ValidateImpl();
        }

        private  bool ValidateImpl()
        {
            if (!ValidationEnabled) return true;
            // Hides the message first, so a message from an earlier failed check is cleared before
            // the new result is known.
            HideValidationControl();
            IList sourceList = ItemsSource as IList;
            // A source that is not an IList, or a disabled or hidden list, counts as valid. For
            // example, a hidden empty list returns true and its message stays hidden.
            if (sourceList == null) return true;
            if (!IsEnabled) return true;
            if (!IsVisible) return true;
            bool valid = (sourceList.Count > 0);
            if (!valid)
            {
                ShowValidationControl();
            }
            return valid;
        }

        private void ShowValidationControl()
        {
            if (ValidationControl != null)
            {

                ValidationControl.Visibility = Visibility.Visible;
            }
        }

        private void HideValidationControl()
        {
            if (ValidationControl != null)
            {
                ValidationControl.Visibility = Visibility.Collapsed;
            }
        }
    }
}
