/*
 * Draws the processing log of the selected message header as a horizontal chain of toggle-styled
 * radio buttons joined by arrow shapes, and exposes the checked step through SelectedProcess.
 * Loaded and DataContextChanged both call LoadProcesses. It clears the panel, the button list and
 * SelectedProcess, fetches the log from the web service and rebuilds the chain, while
 * _currentIsLoaded prevents repeat rebuilds until the data context changes. Checking a button sets
 * SelectedProcess from its DataContext, and releasing Left or Right checks the focused button. For
 * a header whose status is Sent, the last step is checked automatically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using System.Windows.Threading;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayProcessControl : UserControl
    {
        /// <summary>
        /// Registered without metadata, so its default is null and no change callback runs;
        /// bindings can still follow it.
        /// </summary>
        public static DependencyProperty SelectedProcessProperty = DependencyProperty.Register("SelectedProcess", typeof(ULMessageProcess), typeof(MessageDisplayProcessControl));

        /// <summary>
        /// Cleared on every data-context change and set only after a non-null log has been turned
        /// into elements.
        /// </summary>
        private bool _currentIsLoaded;
        public ULMessageProcess SelectedProcess
        {
            get { return (ULMessageProcess)GetValue(SelectedProcessProperty); }
            set { SetValue(SelectedProcessProperty, value); }
        }


        /// <summary>
        /// Holds only the radio buttons, in display order, whereas theStackPanel.Children
        /// interleaves them with arrows; the key handler walks this list.
        /// </summary>
        private List<RadioButton> _theRadioButtons = new List<RadioButton>();

        public MessageDisplayProcessControl()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;

            DataContextChanged += MessageDisplayProcessControl_DataContextChanged;
            Loaded += MessageDisplayProcessControl_Loaded;
        }

        private void MessageDisplayProcessControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadProcesses();
        }

        public void MessageDisplayProcessControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _currentIsLoaded = false;
            LoadProcesses();
        }

        private void LoadProcesses()
        {
            if (!IsVisible)
                return;

            if (_currentIsLoaded)
                return;

            // Empties the panel, arrows included, before the new chain is built.
            theStackPanel.Children.RemoveRange(0, theStackPanel.Children.Count);
            _theRadioButtons.Clear();
            // Reset so consumers of SelectedProcess see no selection when the DataContext is not a
            // ULMessageHeader or the log comes back null.
            SelectedProcess = null;

            var item = DataContext as ULMessageHeader;

            if (item == null)
                return;

            // The log for the header's MessageMasterId is fetched synchronously on each rebuild.
            var processList =
                ULDataSources.WebService.getMessageLog(item.MessageMasterId);

            // A null log leaves the flag false so a later call retries; an empty log builds
            // nothing but still counts as loaded.
            if (processList == null)
                return;

            CreateProcessElements(processList);

            // Forces a layout pass so the new buttons are measured before a button is checked and
            // the view scrolls to the right end.
            UpdateLayout();

            _currentIsLoaded = true;

            // Checking the last button raises radioButton_Checked, which sets SelectedProcess to
            // the final step.
            if (item.MessageStatus == enumMessageStatus.Sent)
            {
                SelectLastElement();
            }

            theScrollViewer.ScrollToRightEnd();
        }

        /// <summary>
        /// CreateProcessElements adds arrows only before a button, so a non-empty panel ends with a
        /// button; the as-cast still guards against any other element.
        /// </summary>
        private void SelectLastElement()
        {
            if (theStackPanel.Children.Count < 1)
                return;

            var r = theStackPanel.Children[theStackPanel.Children.Count - 1] as RadioButton;
            if (r != null)
                r.IsChecked = true;
        }

        private void CreateProcessElements(IEnumerable<ULMessageProcess> processList)
        {
            if (processList == null)
                return;

            // Adds an arrow before every button except the first; three processes give button,
            // arrow, button, arrow, button, that is five children and three entries in
            // _theRadioButtons.
            bool add = false;

            foreach (var p in processList)
            {
                if (add)
                    AddArrow();

                add = true;

                AddRadioButton(p);
            }
        }

        /// <summary>
        /// Builds a right-pointing chevron from (0,0) to (10,10) to (0,20), 10 units wide and 20
        /// tall, drawn in black at stroke 2 inside a 12-wide path.
        /// </summary>
        private void AddArrow()
        {
            Path myPath = new Path();
            myPath.Margin = new Thickness(5, 0, 3, 0);
            myPath.VerticalAlignment = VerticalAlignment.Center;
            myPath.Stroke = System.Windows.Media.Brushes.Black;
            myPath.StrokeThickness = 2;
            myPath.Width = 12;
            myPath.HorizontalAlignment = HorizontalAlignment.Left;

            System.Windows.Media.PathFigure myPathFigure = new System.Windows.Media.PathFigure();
            myPathFigure.StartPoint = new Point(0, 0);

            System.Windows.Media.LineSegment myLineSegment = new System.Windows.Media.LineSegment();
            myLineSegment.Point = new Point(10, 10);

            System.Windows.Media.LineSegment myLineSegment2 = new System.Windows.Media.LineSegment();
            myLineSegment2.Point = new Point(0, 20);

            System.Windows.Media.PathSegmentCollection myPathSegmentCollection2 = new System.Windows.Media.PathSegmentCollection();
            myPathSegmentCollection2.Add(myLineSegment);
            myPathSegmentCollection2.Add(myLineSegment2);

            myPathFigure.Segments = myPathSegmentCollection2;

            System.Windows.Media.PathFigureCollection myPathFigureCollection = new System.Windows.Media.PathFigureCollection();
            myPathFigureCollection.Add(myPathFigure);

            System.Windows.Media.PathGeometry myPathGeometry = new System.Windows.Media.PathGeometry();
            myPathGeometry.Figures = myPathFigureCollection;

            myPath.Data = myPathGeometry;

            theStackPanel.Children.Add(myPath);
        }

        private void AddRadioButton(ULMessageProcess process)
        {
            RadioButton rb = new RadioButton();
            // FindResource throws if no resource named "toggleStyle" is found from this control
            // upward.
            rb.Style = (Style)FindResource("toggleStyle");
            // The shared group name makes checking one button uncheck the others in the chain.
            rb.GroupName = "radioButtonGroup";
            rb.Height = 60;
            rb.Focusable = true;
            rb.Width = 90;
            // DataContext carries the process that radioButton_Checked casts back; Content holds
            // the same object for display.
            rb.DataContext = process;
            rb.Content = process;
            rb.Checked +=new RoutedEventHandler(radioButton_Checked);
            theStackPanel.Children.Add(rb);
            _theRadioButtons.Add(rb);
        }

        void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton r = sender as RadioButton;

            // Buttons come only from AddRadioButton, so the sender is expected to be a RadioButton
            // and the null branch only clears the selection.
            if (r != null)
                SelectedProcess = (ULMessageProcess)r.DataContext;
            else
                SelectedProcess = null;
        }

        /// <summary>
        /// On key release after Left or Right has moved focus, the focused button is checked and
        /// every other button is explicitly unchecked, so selection follows keyboard focus.
        /// </summary>
        private void theStackPanel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                foreach(RadioButton r in _theRadioButtons)
                {
                    if(r.IsKeyboardFocused)
                        r.IsChecked = true;
                    else
                        r.IsChecked = false;
                }
            }
        }
    }
}
