/*
 * Edits one ServiceConnection. The XAML fields bind to it, and a StackWidget below them holds a
 * database panel and a webservice panel, keyed by the ConnectionType names. The type combo is set
 * from the connection's stored type at construction. A change in the combo's selection writes the
 * new type back into the connection and shows the matching panel. Checking the default box raises
 * UseAsDefault with this control and the connection it edits.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class LoginDetailControl : UserControl
    {
        private readonly StackWidget bottomFrame;
        private ServiceConnection _serviceConnection;

        public LoginDetailControl(ServiceConnection serviceConnection)
        {
            DataContext = serviceConnection;
            _serviceConnection = serviceConnection;
            // Built before InitializeComponent but added to LayoutRoot only afterwards, since
            // LayoutRoot exists once the XAML has been loaded.
            bottomFrame = new StackWidget
                              {
                                  HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                                  VerticalAlignment = System.Windows.VerticalAlignment.Stretch
                              };
            Grid.SetRow(bottomFrame, 1);

            // The database panel edits the connection's ULDBConnection and offers only the
            // SQLClient database type.
            var dbControl = new DBControl(serviceConnection.ULDBConnection, new[] { DatabaseType.SQLClient });
            var dBGroupBox = new System.Windows.Controls.GroupBox {Header = Properties.Resources.DatabaseConnectionSettings, Margin = new Thickness(0, 6, 0, 0)};
            dBGroupBox.Content = dbControl;
            // The widget key is the enum name, the same string that Display is called with below,
            // so the two must stay in step.
            bottomFrame.AddWidget(ConnectionType.Database.ToString(), dBGroupBox);

            var wsControl = new WSControl(serviceConnection.WSConnection);
            var wsGroupBox = new System.Windows.Controls.GroupBox {Header = Properties.Resources.WebserviceConnectionSettings, Margin = new Thickness(0,6,0,0)};
            wsGroupBox.Content = wsControl;
            bottomFrame.AddWidget(ConnectionType.Webservice.ToString(), wsGroupBox);
            


            InitializeComponent();
            LayoutRoot.Children.Add(bottomFrame);

            this.Width = Double.NaN;
            this.Height = Double.NaN;

            SelectConnectionType();
        }

        /// <summary>
        /// Webservice maps to its own combo item. Every other type, Database included, maps to the
        /// database item.
        /// </summary>
        private void SelectConnectionType()
        {
            if (_serviceConnection == null)
                return;
            var type = _serviceConnection.ConnectionType;
            if (type == ConnectionType.Webservice)
                comboBoxType.SelectedItem = comboBoxItemWebservice;
            else
                comboBoxType.SelectedItem = comboBoxItemDatabase;
        }

        public event UseAsDefaultEventHandler UseAsDefault;
        public delegate void UseAsDefaultEventHandler(object sender,ServiceConnection e);
        

        private void useAsDefaultBox_Checked(object sender, RoutedEventArgs e)
        {
            if(UseAsDefault != null)
                UseAsDefault(this,_serviceConnection);
        }

        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(_serviceConnection == null)
                return;
            // Only the first newly selected item is looked at. An item that is neither of the two
            // leaves both the type and the panel unchanged.
            var addedItem = e.AddedItems[0] as ComboBoxItem;
            if(addedItem == comboBoxItemDatabase)
            {
                _serviceConnection.ConnectionType = ConnectionType.Database;
                bottomFrame.Display(ConnectionType.Database.ToString());
            }
            else if(addedItem == comboBoxItemWebservice)
            {
                _serviceConnection.ConnectionType = ConnectionType.Webservice;
                bottomFrame.Display(ConnectionType.Webservice.ToString());
            }
            
        }
    }
}
