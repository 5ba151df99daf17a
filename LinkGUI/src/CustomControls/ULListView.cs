using System;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.CustomControls;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Windows;
using System.Windows.Media;
using System.Linq;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Controls.Primitives;


namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// ListView that sorts by a column on header click, toggling the direction on repeated clicks,
    /// and keeps the column widths summing to ActualWidth minus MARGIN. Grippers are turned off for
    /// columns marked IsFixedSize and for the last column.
    /// </summary>
    public class ULListView : ListView
    {
        GridViewColumn lastColumnSorted = null;
        Label _lastColumnSortedLabel=null;
        readonly Dictionary<GridViewColumnHeader, Thumb> _thumbsUp = new Dictionary<GridViewColumnHeader, Thumb>();
        private static double MIN_WIDTH = 10d; //If the width of a column is below this value a resizing is not possible
        private static double MARGIN = 30d; //this defines a margin a window width and the sum of all column widths
        /// <summary>
        /// Set once the first initialization has run with a measured width; after that
        /// InitializeGridViewColumnHeader does nothing.
        /// </summary>
        bool isInitialized;
        GridViewColumnHeader _lastHeaderClicked = null;
        /// <summary>
        /// Read only when the same header is clicked again, to decide the toggled direction.
        /// </summary>
        ListSortDirection _lastDirection = ListSortDirection.Ascending;

        public ULListView()
        {
            // The true argument makes this handler run even when the column header has already
            // marked the drag as handled, so the refit happens after the header has applied the
            // drag.
            this.AddHandler(Thumb.DragDeltaEvent, new DragDeltaEventHandler(this.Thumb_DragDelta), true);
            this.AddHandler(ListView.PreviewMouseDoubleClickEvent, new MouseButtonEventHandler(PreviewMouseDoubleClickEvent_Delegate));
            this.Loaded += new RoutedEventHandler(_listview_Loaded);
            // GridViewColumnHeader is a ButtonBase, so its clicks bubble up to here.
            this.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(this.OnColumnHeaderClick)); 
        }

        private void ThumbMouseEnterHandlerMethod(object sender, System.Windows.RoutedEventArgs e)
        {
            GridView gridView = this.View as GridView;
            if (gridView != null) 
            {
                this.UpdateThumbStates(gridView); //isHitTestVisible attr. may have changed. Is the object responsible to update dependent dependency properties for the dependency property registered()-method? I don't know..
            }
        }

        /// <summary>
        /// Handled in the preview (tunnelling) phase, so the header never receives a double click
        /// made on its gripper.
        /// </summary>
        private void PreviewMouseDoubleClickEvent_Delegate(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource is FrameworkElement)
            {
                FrameworkElement element = e.OriginalSource as FrameworkElement;
                if(element==null)
                    return ;
                if ((element.TemplatedParent is Thumb))
                {
                    e.Handled = true;   //With this DoubleClick on a template is not processed any more and does not cause sorting anymore
                }
            }
        }

        private void _listview_Loaded(object sender, RoutedEventArgs e)
        {
            // Does nothing until the list has a measured width; headers and grippers only exist in
            // the visual tree after loading.
            InitializeGridViewColumnHeader();

            #region add mouse enter event handlers to the grid column headers to update the thumb states on mouse enter ( what a crying shame, but there is no other way..)

            GridView gridView = this.View as GridView;
            if (gridView != null)
            {
                foreach (GridViewColumn column in gridView.Columns)
                {
                    GridViewColumnHeader tmp =
                    this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                    (this, column);
                    if (tmp != null)
                    {
                        tmp.MouseEnter += new MouseEventHandler(ThumbMouseEnterHandlerMethod);
                    }
                }
            }

            #endregion

            #region Initialized attached property (initialDirection) to sort the grid view columns to the desired (specified) direcion

            if (gridView != null)
            {
                foreach (GridViewColumn column in gridView.Columns)
                {
                    GridViewColumnHeader tmp =
                    this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                    (this, column);
                    if (tmp != null)
                    {
                        // A click is raised per column to apply its initial direction. Sort clears
                        // earlier sort descriptions, so only the last column with a direction
                        // stays sorted.
                        var direction = ULGridViewColumnSettings.GetInitialSortingDirection(tmp.Column);
                        if (direction == ListSortDirection.Ascending)
                        {
                            RoutedEventArgs rEvent = new RoutedEventArgs(ButtonBase.ClickEvent, tmp);
                            RaiseEvent(rEvent);
                        }
                        else if (direction == ListSortDirection.Descending)
                        {
                            // Descending is reached by two clicks: the first sorts ascending and
                            // records the header, and the second toggles it. The toggle depends on
                            // the header template containing a Label named "sortingOrder", because
                            // the header is only recorded when that label is found.
                            RoutedEventArgs rEvent1 = new RoutedEventArgs(ButtonBase.ClickEvent, tmp);
                            RaiseEvent(rEvent1);
                            RaiseEvent(rEvent1);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Very ugly grid column deficiency..
        /// disable column resizing, if there are no columns. Add an event handler to update the thumb states if (new) columns are added or columns have been removed.
        /// </summary>
        public void InitializeGridViewColumnHeader()
        {
            GridView gv = this.View as GridView;
            //After all columns are rendered and the grid is rendered, this.ActualWidth is not null.
            if (this.ActualWidth > 0 && !isInitialized && gv != null)
            {
                gv.Columns.CollectionChanged += new NotifyCollectionChangedEventHandler(Columns_CollectionChanged); //redundant but neccessary to update views.

                // The thumb dictionary must be filled first, because UpdateThumbStates looks
                // grippers up in it when there are more than two columns.
                InitThumbsCollection(gv);
                UpdateThumbStates(gv);
                UpdateResizeColumns(gv);

                isInitialized = true; //after this first initialization is done
            }
        }

        /// <summary>
        /// Initialize the width of the columns with attached properties
        /// </summary>
        /// <param name="gv"></param>
        private void UpdateResizeColumns(GridView gv)
        {
            //Calculate resolution factor: 
            double listViewWidth = this.ActualWidth - MARGIN;
            // Worked example: ActualWidth 330 leaves 300. With 3 columns each default share is
            // 100. If one column has InitialSize 60, the sum is 260 and the remaining 40 goes to
            // the last column that is not fixed.
            double colWidth = listViewWidth / (double)gv.Columns.Count;
            double remainwidth = listViewWidth; //remaining space to spend (to the right most column)

            //Update all column widths (apply attached property values or define resolution ratio)
            foreach (GridViewColumn column in gv.Columns)
            {
                // A value of 0 or less means no initial size was set, so the column takes the even
                // share.
                double tmp = ULGridViewColumnSettings.GetInitialSize(column);
                if (tmp > 0)
                {
                    column.Width = tmp;
                    remainwidth -= column.Width;
                }
                else
                {
                    column.Width = colWidth;
                    remainwidth -= colWidth;
                }
            }

            //If the last column is fixed (FixedSize) take the next possible one
            for (int i = 0; i < gv.Columns.Count; i++)
            {
                // Walks from the last column leftwards. remainwidth can be negative, which then
                // shrinks the chosen column; a column is skipped if the result would not stay
                // above 0.
                bool isFixedSize = ULGridViewColumnSettings.GetIsFixedSize(gv.Columns[gv.Columns.Count - 1 - i]);
                if (!isFixedSize && (gv.Columns[gv.Columns.Count - 1 - i].Width + remainwidth > 0))
                {
                    gv.Columns[gv.Columns.Count - 1 - i].Width += remainwidth; //here, fill the remaining space from bottom to top if the elementar colwidth was not met
                    return; 
                }
            }
        }

        /// <summary>
        /// Updates the thumbstates of the grid columns after the var event fires up.
        /// Reinitialize the thumb dictionary (_thumbsUp)
        /// Create a synthetic drag delta event to (necessarily) update the width of the adjacent column to the last visible col because of a width decrease in the last column, if a column is added or removed with its attached height set (FixedSize==True)
        /// i.e the drag delta event updates the column width of the left column to the last column, if there are free space, necessary to fill on the right corner (margin of the grid)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handles every add, remove or move after initialization.
            GridView gv = this.View as GridView;
            if (gv != null)
            {
                UpdateThumbStates(gv);
            }
            // A zero-size drag from the first header's gripper makes Thumb_DragDelta rerun its
            // fill step for the new column set. _thumbsUp is filled only during the one-time
            // initialization, so grippers of columns added later are not in it.
            if (gv == null || gv.Columns.Count == 0)
            {
                return;
            }
            GridViewColumnHeader gvh = this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>(
                    this, gv.Columns[0]);
            DragDeltaEventArgs devent = new DragDeltaEventArgs(0, 0); // this wille enforce a column update on Drag_delta-event. The Handler checks, whether the column has to be updated or not (the first col is fixed i.e.)
            Thumb thumb;
            _thumbsUp.TryGetValue(gvh, out thumb);
            devent.Source = thumb;
            RaiseEvent(devent);
        }

        /// <summary>
        /// Load the GridViewColumnHeaders and its thumbs into a dictionary(map). ThumbStates can be changed afterwards
        /// </summary>
        /// <param name="gv"></param>
        private void InitThumbsCollection(GridView gv)
        {
            if (gv == null)
            {
                throw new ArgumentNullException("gv");
            }
            foreach (GridViewColumn column in gv.Columns)
            {
                GridViewColumnHeader header =
                this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                (this, column);
                // PART_HeaderGripper is the name of the gripper Thumb in the header template.
                Thumb gripper = this.FindVisualChild<Thumb>(header, "PART_HeaderGripper");
                // Duplicate headers are skipped, so calling this again keeps the first gripper
                // found.
                if (!_thumbsUp.ContainsKey(header))
                {
                    _thumbsUp.Add(header, gripper);
                }
            }
        }

        /// <summary>
        /// Set the isHitTest-Property of the Thumb depending on the gridview columns. This reduces code complexity dramatically
        /// </summary>
        /// <param name="gv"></param>
        private void UpdateThumbStates(GridView gv) //ugly code, there may be a better way of doing this
        {
            if (gv == null)
            {
                throw new ArgumentNullException("gv");
            }

            //We have to distingiush between one or two columns, because there is no way to decide whether or not the user wants to increase to "right" column or decrease the "left" column in case of the there are two columns with one of them fixed (inner column, not the one on the corner)
            if (gv.Columns.Count <= 2)
            {
                bool fixFix = false;
                foreach (GridViewColumn column in gv.Columns)
                {
                    if (ULGridViewColumnSettings.GetIsFixedSize(column))
                    {
                        fixFix = true;
                    }
                }

                if (fixFix)
                {
                    foreach (GridViewColumn column in gv.Columns)
                    {
                        GridViewColumnHeader tmp =
                            this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                            (this, column);
                        Thumb gripper = this.FindVisualChild<Thumb>(tmp, "PART_HeaderGripper");
                        if (gripper != null)
                        {
                            gripper.IsHitTestVisible = false;
                        }
                    }
                }
            }
            else
            {
                foreach (GridViewColumn column in gv.Columns) //turn thumbs on or off corresponding to the attached fixedSize- or last index-property
                {
                    GridViewColumnHeader tmp =
                        this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                        (this, column);
                    Thumb gripper = new Thumb();

                    if (tmp != null)
                    {
                        // TryGetValue sets gripper to null for a header that is not in the
                        // dictionary, which skips that column.
                        _thumbsUp.TryGetValue(tmp, out gripper);
                    }

                    if (gripper != null)
                    {
                        // The last column never gets a gripper, because its right edge is the edge
                        // that absorbs the remaining width.
                        if (ULGridViewColumnSettings.GetIsFixedSize(column) || gv.Columns.IndexOf(column)==gv.Columns.Count-1) //if we have attached property set, disable resizing perrmanently. NOTE: remember uiproperties are always false (default setting for these properties)
                        {
                            gripper.IsHitTestVisible = false;
                        }
                        else
                        {
                            gripper.IsHitTestVisible = true;
                        }
                    }
                }

                //If the last column was fixed, turn off the last thumb and the thumb of the previous column instead... on just for the left one of those
                if (ULGridViewColumnSettings.GetIsFixedSize(gv.Columns[gv.Columns.Count - 1]) && gv.Columns.Count >= 2)
                {
                    GridViewColumnHeader lastHeader =
                        this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                        (this, gv.Columns[gv.Columns.Count - 1]);
                    Thumb lastGripper;
                    _thumbsUp.TryGetValue(lastHeader, out lastGripper);
                    if (lastGripper != null)
                    {
                        lastGripper.IsHitTestVisible = false;
                    }

                    GridViewColumnHeader previousHeader =
                        this.FindGridViewHeaderByGridViewColumn<GridViewColumnHeader>
                        (this, gv.Columns[gv.Columns.Count - 2]);
                    Thumb gripper2;
                    _thumbsUp.TryGetValue(previousHeader, out gripper2);
                    if (gripper2 != null)
                    {
                        gripper2.IsHitTestVisible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the header has applied the drag to the column width. It rescales the columns
        /// right of the dragged one so the total matches ActualWidth minus MARGIN. Drags on fixed
        /// columns are ignored.
        /// </summary>
        public void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Thumb myThumbList = e.OriginalSource as Thumb;
            if (myThumbList == null)
            {
                return;
            }

            #region Thumb in HeaderTemplate of GridView

            if ((myThumbList.TemplatedParent is GridViewColumnHeader))
            {
                GridViewColumnHeader gvch = myThumbList.TemplatedParent as GridViewColumnHeader;
                if (gvch == null)
                {
                    return;
                }
                bool isFixedSize = ULGridViewColumnSettings.GetIsFixedSize(gvch.Column);

                if (!isFixedSize)
                {
                    double listViewWidth = this.ActualWidth - MARGIN;
                    GridView gv = this.View as GridView;

                    double widthOfColumns = 0;
                    double widthOfColumnsResol = 0; //width of columns under datetime

                    foreach (GridViewColumn column in gv.Columns)
                    {
                        widthOfColumns += column.Width;
                        widthOfColumnsResol += column.ActualWidth;
                    }

                    if (gv == null)
                        return;

                    #region Dynamic Gridcolumns

                    bool onOrLeft = true;
                    double oldWidthOfColumns0 = 0;
                    double oldWidthOfColumnsNext = 0;


                    // Dropping below MIN_WIDTH snaps back to MIN_WIDTH and skips rescaling for
                    // this event. The last column is exempt.
                    if (gvch.Column.Width < MIN_WIDTH && gv.Columns.IndexOf(gvch.Column) != gv.Columns.Count - 1)
                    {
                        gvch.Column.Width = MIN_WIDTH;
                    }
                    else
                    {
                        foreach (GridViewColumn c in gv.Columns)
                        {
                            if (onOrLeft)
                            {
                                oldWidthOfColumns0 += c.ActualWidth;
                            }
                            else
                            {
                                oldWidthOfColumnsNext += c.ActualWidth;
                            }

                            if (gvch.Column.Equals(c))
                            {
                                onOrLeft = false;
                            }
                        }


                        // Worked example: 300 available, 210 used up to and including the dragged
                        // column, and 80 + 40 to the right. delta is 90 and the rate is 0.75, so
                        // the right-hand columns become 60 and 30.
                        double delta = listViewWidth - oldWidthOfColumns0;
                        double resolutionRate = delta / oldWidthOfColumnsNext;

                        for (int ib = gv.Columns.IndexOf(gvch.Column) + 1; ib < gv.Columns.Count; ib++)
                        {
                            bool columnIsFixed = ULGridViewColumnSettings.GetIsFixedSize(gv.Columns[ib]);
                            // A column whose scaled width would not exceed MIN_WIDTH keeps its old
                            // width; the final check below absorbs the difference.
                            if (gv.Columns[ib].ActualWidth * resolutionRate > (MIN_WIDTH) && !columnIsFixed)
                            {
                                gv.Columns[ib].Width = gv.Columns[ib].ActualWidth * resolutionRate;
                            }
                        }
                    }

                    #endregion

                    #region Final check and final view update (we need this to change GridViewColumn widths if e.g. the following column gets fixed)

                    //recalculate values and check whether the width of the container is fully covered or not.
                    double finalWidth = 0;
                    foreach (GridViewColumn column in gv.Columns)
                    {
                        finalWidth += column.ActualWidth;
                    }

                    // Excess width is taken back from the dragged column. Example: 310 against 300
                    // shrinks it by 10.
                    if (finalWidth > listViewWidth)
                    {
                        if ((finalWidth - listViewWidth) > 0)
                        {
                            if (gvch.Column.Width != 0)
                            {
                                gvch.Column.Width -= (finalWidth - listViewWidth);
                                return;
                            }
                        }
                    }
                    else if (finalWidth < listViewWidth)
                    {
                        // Missing width goes to the last column that is not fixed.
                        for (int ib = 0; ib < gv.Columns.Count; ib++)
                        {
                            bool columnIsFixed = ULGridViewColumnSettings.GetIsFixedSize(gv.Columns[gv.Columns.Count - 1 - ib]);
                            if (listViewWidth - finalWidth > 0 && !columnIsFixed)
                            {
                                gv.Columns[gv.Columns.Count - 1 - ib].Width += (listViewWidth - finalWidth); //here, fill the remaining space from bottom to top if the elementar colwidth was not met
                                return;
                            }
                        }
                    }
                    #endregion
                }
            }

            #endregion
        }

        /// <summary>
        /// Implements the sorting of the gridViewHeaderColumn view contents and toggle control (ascending/descending) using the last header clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnColumnHeaderClick(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader header = e.OriginalSource as GridViewColumnHeader;
            // The Padding header is the filler right of the last column and has no column to sort.
            if (header!= null && header.Role != GridViewColumnHeaderRole.Padding)
            {
                ListSortDirection direction;
                //Initial clicking (set _lastHeaderClicked and _lastDirection)
                if (header != _lastHeaderClicked)
                {
                    direction = ListSortDirection.Ascending;
                }
                //Consecutive clicking
                else
                {
                    if (_lastDirection == ListSortDirection.Ascending)
                        direction = ListSortDirection.Descending;
                    else
                        direction = ListSortDirection.Ascending;
                }

                // Only one header label holds a direction at a time.
                if (lastColumnSorted != null && _lastColumnSortedLabel != null)
                {
                    _lastColumnSortedLabel.Tag = "";               
                }

                GridViewColumn column = header.Column;
                Sort(column, direction);

                // State is only recorded when the header contains a Label named "sortingOrder".
                // Without it, every click sorts ascending.
                Label tmp = this.FindVisualChild<Label>(header, "sortingOrder");
                if (tmp != null)
                {
                    tmp.Tag = direction.ToString();
                    _lastColumnSortedLabel = tmp;
                    _lastHeaderClicked = header;
                    _lastDirection = direction;
                }
            }
        }

        /// <summary>
        /// Invokes sorting
        /// </summary>
        /// <param name="column"></param>
        /// <param name="direction"></param>
        void Sort(GridViewColumn column, ListSortDirection direction)
        {
            SortDescriptionCollection sorts = Items.SortDescriptions;

            Binding binding = column.DisplayMemberBinding as Binding;
            if (binding != null)
            {
                sorts.Clear();
                sorts.Add(new SortDescription(binding.Path.Path, direction));
                lastColumnSorted = column;
            }

            string sortBy = ULGridViewColumnSettings.GetPropertySortBy(column);
            if (sortBy != null)
            {
                sorts.Clear();
                sorts.Add(new SortDescription(sortBy, direction));
                lastColumnSorted = column;
            }
        }

        void RenderSort(SortDescriptionCollection sorts, GridViewColumn column, ListSortDirection direction)
        {
            Binding binding = column.DisplayMemberBinding as Binding;
            if (binding != null)
            {
                sorts.Clear();
                sorts.Add(new SortDescription(binding.Path.Path, direction));
                lastColumnSorted = column;
            }
        }

        //Finds a Child of a given item in the visual tree.
        //Parameters:
        //  parent: A direct parent of the queried item.
        //  name: name of the queried item

        //Generic call methods are possible
        private childItem FindAllVisualChild<childItem>(DependencyObject obj, string name, IList<Label> labelList)
            where childItem : DependencyObject
        {
            childItem foundChild = null;

            DependencyObject child = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                // If the child does not exist
                if (child == null)
                {
                }
                    // If the child exists, but is not of the correct type, find a child of the child
                else if (!(child is childItem))
                {
                    foundChild = FindAllVisualChild<childItem>(child, name, labelList);
                    if (foundChild != null)
                        return foundChild;
                }
                else
                {
                    // If the child is of the correct type, check to see it the name is a match
                    if (child is Label)
                    {
                        Label tmpFrameworkElement = child as Label;
                        if (tmpFrameworkElement.Name.Equals(name))
                            labelList.Add(tmpFrameworkElement);
                    }
                }
            }

            return null;
        }



        /// <summary>
        /// Depth-first search that returns the first element of type childItem with the given name;
        /// the name comparison is case-sensitive. Descendants of an element that is already a
        /// childItem are not searched, so a match nested inside one is not found.
        /// </summary>
        private childItem FindVisualChild<childItem>(DependencyObject obj, string name)
            where childItem : DependencyObject
        {
            childItem foundChild = null;

            DependencyObject child = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                // If the child does not exist
                if (child == null)
                {
                }
                // If the child exists, but is not of the correct type, find a child of the child
                else if (!(child is childItem))
                {
                    foundChild = FindVisualChild<childItem>(child, name);
                    if (foundChild != null)
                        return foundChild;
                }
                else
                {
                    // If the child is of the correct type, check to see it the name is a match
                    if (child is FrameworkElement)
                    {
                        FrameworkElement tmpFrameworkElement = child as FrameworkElement;
                        if (tmpFrameworkElement.Name.Equals(name))
                            return (childItem)child;
                    }
                }
            }

            return default(childItem); // null;
        }

        //Finds a GridViewColumnHeader of a matching object (GridViewColumn)
        private childItem FindGridViewHeaderByGridViewColumn<childItem>(DependencyObject obj, DependencyObject elementToSearchFor)
            where childItem : DependencyObject
        {
            childItem foundChild = null;

            DependencyObject child = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                child = VisualTreeHelper.GetChild(obj, i);

                // If the child does not exist
                if (child == null)
                {
                }
                // If the child exists, but is not of the correct type, find a child of the child
                else if (!(child is childItem))
                {
                    foundChild = FindGridViewHeaderByGridViewColumn<childItem>(child, elementToSearchFor);
                    if (foundChild != null)
                        return foundChild;
                }
                else
                {
                    // If the child is of the correct type, check to see it the name is a match

                    if (child is childItem)
                    {
                        childItem childFrameElt = child as childItem;
                        if (childFrameElt is GridViewColumnHeader)
                        {
                            GridViewColumnHeader myheaderItem = childFrameElt as GridViewColumnHeader;
                            if (myheaderItem.Column != null && myheaderItem.Column.Equals(elementToSearchFor))
                            {
                                return (childItem)child;
                            }
                        }
                        if (childFrameElt.Equals(elementToSearchFor))
                            return (childItem)child;
                    }
                }
            }
            return default(childItem); // null;
        }
        
        /// <summary>
        /// Gets the sort direction of the our initial property sorting call (Loaded-Method and attached property "Descending")
        /// </summary>
        ListSortDirection GetSortDirection(SortDescriptionCollection sorts, GridViewColumn column)
        {
            if (column == lastColumnSorted && sorts.Count > 0)
            {
                if (sorts[0].Direction == ListSortDirection.Descending)
                    return ListSortDirection.Ascending;
            }
            return ListSortDirection.Descending;
        }
    }

}
