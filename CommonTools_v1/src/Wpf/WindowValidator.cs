using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Checks the bindings of a form before it is saved: each binding's validation rules run again,
    /// and a bound source that implements IDataErrorInfo is asked for the error of its property.
    /// An element with an error is marked invalid, so its error template shows. A control that
    /// implements ICustomControlValidation is also asked to validate itself.
    /// </summary>
    public static class WindowValidator
    {
        /// <summary>
        /// Validates the element and everything below it in the logical tree.
        /// </summary>
        public static bool Validate(DependencyObject parent)
        {
            return Validate(parent, false);
        }

        /// <summary>
        /// Validates through the visual tree, which also reaches generated items such as those of a
        /// ListView.
        /// </summary>
        public static bool ValidateVisual(DependencyObject parent)
        {
            return Validate(parent, true);
        }

        private static bool Validate(DependencyObject parent, bool visual)
        {
            var valid = ValidateBindings(parent);
            var custom = parent as ICustomControlValidation;
            if (custom != null)
            {
                valid = custom.Validate() && valid;
            }
            foreach (var child in Children(parent, visual))
            {
                // Every child is checked, so all errors are marked, not only the first.
                valid = Validate(child, visual) && valid;
            }
            return valid;
        }

        private static IEnumerable<DependencyObject> Children(DependencyObject parent, bool visual)
        {
            if (visual)
            {
                if (parent is Visual)
                {
                    for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                    {
                        yield return VisualTreeHelper.GetChild(parent, i);
                    }
                }
                yield break;
            }
            foreach (var child in LogicalTreeHelper.GetChildren(parent))
            {
                if (child is DependencyObject)
                {
                    yield return (DependencyObject)child;
                }
            }
        }

        private static bool ValidateBindings(DependencyObject element)
        {
            var uiElement = element as UIElement;
            if (uiElement != null && !uiElement.IsEnabled)
            {
                return true;
            }

            var valid = true;
            var values = element.GetLocalValueEnumerator();
            while (values.MoveNext())
            {
                var expression = BindingOperations.GetBindingExpression(element, values.Current.Property);
                if (expression == null)
                {
                    continue;
                }
                if (!expression.ValidateWithoutUpdate())
                {
                    valid = false;
                    continue;
                }
                var errorInfo = expression.DataItem as IDataErrorInfo;
                var path = expression.ParentBinding.Path;
                if (errorInfo == null || path == null || string.IsNullOrEmpty(path.Path))
                {
                    continue;
                }
                var error = errorInfo[path.Path];
                if (!string.IsNullOrEmpty(error))
                {
                    Validation.MarkInvalid(expression, new ValidationError(new DataErrorValidationRule(), expression, error, null));
                    valid = false;
                }
            }
            return valid;
        }
    }
}
