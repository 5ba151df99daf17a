using System;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Media.Converters;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.CustomControls
{
    /// <summary>
    /// This class defines attached properties for GridViewColumn to allow storing some extra information about 
    /// gridview columns to store the size and sorting behavior after initial rendering associated columns
    /// </summary>
    public class ULGridViewColumnSettings : DependencyObject
    {
        #region Property declarations

        /// <summary>
        /// Attached property to store initial size of a column expressed in pixels
        /// </summary>
        public static readonly DependencyProperty InitialSizeProperty = DependencyProperty.RegisterAttached("InitialSize", typeof(double), typeof(ULGridViewColumnSettings));

        /// <summary>
        /// Set value of InitialSize attached property to store initial size of a column
        /// </summary>
        /// <param name="element">Element on which the property value is specified</param>
        /// <param name="value">The value of the property</param>
        public static void SetInitialSize(GridViewColumn element, double value)
        {
            // The value is stored on the column itself, not on this class, so each column keeps
            // its own width. No metadata is registered, so a column that never sets it reads back
            // 0.0.
            element.SetValue(InitialSizeProperty, value);
        }

        /// <summary>
        /// Get value of InitialSize attached property to store initial with of a column
        /// </summary>
        /// <param name="element">Element on which the property value is specified</param>
        /// <returns>The value of IntialSize property assigned to element</returns>
        public static double GetInitialSize(GridViewColumn element)
        {
            // Unboxing to double is safe without a null check because the registered type is
            // double and the default is 0.0, never null. A null element throws before the read.
            return (double)element.GetValue(InitialSizeProperty);
        }

        /// <summary>
        /// Attached property defining if a column is a fixed size column
        /// </summary>
        public static readonly DependencyProperty IsFixedSizeProperty = DependencyProperty.RegisterAttached("IsFixedSize", typeof(bool), typeof(ULGridViewColumnSettings));

        /// <summary>
        /// Set value of attached property defining if element is a fixed size column
        /// </summary>
        /// <param name="element">Element that holds the property value assignment</param>
        /// <param name="value">The property value</param>
        public static void SetIsFixedSize(GridViewColumn element, bool value)
        {
            // Any column not marked here reads false, so columns are resizable unless this is
            // explicitly set to true.
            element.SetValue(IsFixedSizeProperty, value);
        }

        /// <summary>
        /// Get the value of a property defining if the element is a fixed size column
        /// </summary>
        /// <param name="element">Element that holds the property value assignment</param>
        /// <returns>Is element a fixed size column</returns>
        public static bool GetIsFixedSize(GridViewColumn element)
        {
            // The bool cast cannot fail on an unset column because the default for the registered
            // bool type is false.
            return (bool)element.GetValue(IsFixedSizeProperty);
        }

        /// <summary>
        /// Define attached property for holding information about what is the current sorting direction of a given column
        /// </summary>
        public static readonly DependencyProperty InitialSortingDirectionProperty = DependencyProperty.RegisterAttached("InitialSortingDirection", typeof(ListSortDirection?), typeof(ULGridViewColumnSettings));

        /// <summary>
        /// Set future sorting direction value for a given column
        /// </summary>
        /// <param name="element">Actual column</param>
        /// <param name="value">Future sorting direction value</param>
        public static void SetInitialSortingDirection(GridViewColumn element, ListSortDirection? value)
        {
            // Passing null clears the starting direction rather than choosing one, since the
            // registered type is nullable.
            element.SetValue(InitialSortingDirectionProperty, value);
        }

        /// <summary>
        /// Determine a default sort direction for a given column
        /// </summary>
        /// <param name="element">Actual column</param>
        /// <returns>The sorting direction assigned to the column, or null when none is set</returns>
        public static ListSortDirection? GetInitialSortingDirection(GridViewColumn element)
        {
            // Callers must handle null, which is what every column without an explicit direction
            // returns. Only Ascending or Descending can come back otherwise.
            return (ListSortDirection?)element.GetValue(InitialSortingDirectionProperty);
        }

        /// <summary>
        /// Define attached property for determining the property that will be used to sort the rows in the associated ListView
        /// </summary>
        public static readonly DependencyProperty PropertySortByProperty = DependencyProperty.RegisterAttached("PropertySortBy", typeof(String), typeof(ULGridViewColumnSettings));

        /// <summary>
        /// Define the name of the property that will be used to sort rows in the associated ListView
        /// </summary>
        /// <param name="element">Actual column</param>
        /// <param name="value">Actual property name</param>
        public static void SetPropertySortBy(GridViewColumn element, String value)
        {
            // The name is stored as given. Nothing here checks that it matches a property on the
            // row items, so a misspelt name is only found when sorting uses it.
            element.SetValue(PropertySortByProperty, value);
        }

        /// <summary>
        /// Get the name of the property that will be used to sort rows in the associated listview
        /// </summary>
        /// <param name="element">Actual column</param>
        /// <returns>Actual property name</returns>
        public static String GetPropertySortBy(GridViewColumn element)
        {
            // This returns null for any column that never set a sort property, so callers must
            // treat null as no sort key.
            return (String)element.GetValue(PropertySortByProperty);
        }

        #endregion
    }
}
