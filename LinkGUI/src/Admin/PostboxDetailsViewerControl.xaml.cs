/*
 * Renders the details of a ULpostbox as HTML in an embedded web browser. Each time the DataContext
 * changes, UpdateHTML fills a placeholder dictionary from the postbox.
 * MasterDetails.GenerateDetails then fills the embedded PostboxDetails.htm template from that
 * dictionary, and the result is loaded with NavigateToString. A null DataContext hides the grid.
 * At construction the control also builds a map from protocol type to the manifest name of a
 * protocol template.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.IO;
using System.Reflection;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
    {
    /// <summary>
    /// Interaction logic for PostboxDetailsViewerControl.xaml
    /// </summary>
    public partial class PostboxDetailsViewerControl
        {
        /// <summary>
        /// A manifest resource name: the default namespace followed by the folder path, with dots
        /// in place of slashes.
        /// </summary>
        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.PostboxDetails.htm";
        private ULpostbox ulObj;

        Dictionary<enumProtocolType, string> _protocolTypeHTMLDictionary = new Dictionary<enumProtocolType, string>();
        /// <summary>
        /// Maps placeholder tokens in the template, such as "%Name%", to their values. It is
        /// cleared and rebuilt for each postbox.
        /// </summary>
        Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();

        public PostboxDetailsViewerControl()
            {
            InitializeComponent();
            DataContextChanged += PostboxDetailsViewerControl_DataContextChanged;
            UpdateProtocolTypesDictionary();
            }

        #region CTORHelper

        /// <summary>
        /// Only the types returned by GetProtocolTypes get an entry. Each entry is matched through
        /// the switch, and types without a case fall to the UnknownProtocolType template.
        /// </summary>
        private void UpdateProtocolTypesDictionary()
            {
            ObservableCollection<enumProtocolType> protocolTypes = GetProtocolTypes();

            for (int i = (protocolTypes.Count - 1); i >= 0; i--)
                {
                string htmlEmbeddedResource;
                switch (protocolTypes[i])
                    {
                    case enumProtocolType.NoProtocol:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.NoProtocol.htm";
                        break;

                    case enumProtocolType.WebService:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Webservices.htm";
                        break;

                    case enumProtocolType.HDD:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Hdd.htm";
                        break;

                    case enumProtocolType.Noark:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Noark.htm";
                        break;

                    case enumProtocolType.NoarkServer:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.NoarkServer.htm";
                        break;

                    case enumProtocolType.POP3:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Pop3.htm";
                        break;

                    case enumProtocolType.SMTP:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Smtp.htm";
                        break;

                    case enumProtocolType.Bupdata:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Bupdata.htm";
                        break;

                    case enumProtocolType.HSPro:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Hspro.htm";
                        break;

                    case enumProtocolType.Profil:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.Profil.htm";
                        break;
                    default:
                        htmlEmbeddedResource = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.ProtocolTypeDetails.UnknownProtocolType.htm";
                        break;
                    }

                // Add throws on a duplicate key, so GetProtocolTypes must list each type only
                // once.
                _protocolTypeHTMLDictionary.Add(protocolTypes[i], htmlEmbeddedResource);
                }
            }

        #endregion

        private void PostboxDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
            {
            // A new value that is not null and not a ULpostbox passes both checks, so the control
            // keeps showing the previous postbox.
            if (e.NewValue == null)
                {
                theGrid.Visibility = System.Windows.Visibility.Hidden;
                return;
                }

            ulObj = this.DataContext as ULpostbox;

            if (ulObj != null)
                {
                // This must run before GenerateDetails, which reads the dictionary it fills.
                UpdateHTML();
                theGrid.Visibility = System.Windows.Visibility.Visible;
                // The template is read from the assembly that holds this control's type.
                System.IO.Stream stream = CommonTools_v1.ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, System.Reflection.Assembly.GetAssembly(this.GetType()));
                string str = MasterDetails.GenerateDetails(stream, _detailsDictionary);

                webBrowser.NavigateToString(str);
                }
            }

        private void UpdateHTML()
            {
            // The dictionary is cleared first, because Add throws on keys left from the previous
            // postbox.
            _detailsDictionary.Clear();
            _detailsDictionary.Add("%Name%", ulObj.Name);
            _detailsDictionary.Add("%TXT_Information%", Properties.Resources.PostboxDetailsViewerControl_Info);
            _detailsDictionary.Add("%TXT_AutoCreate%", Properties.Resources.PostboxDialog_AutoCreate);

            ProtocolTypeDetails protocolDetails = new ProtocolTypeDetails(ulObj.Adapter);
            // The protocol section is itself an HTML fragment, built from the postbox's Adapter
            // and inserted whole at %PostboxDetailsProtocol%.
            string protocolHtml = protocolDetails.GetProtocolHTML();
            _detailsDictionary.Add("%PostboxDetailsProtocol%", protocolHtml);

            // Shown as a localized yes or no rather than a bool.
            _detailsDictionary.Add("%AutoCreate%", (ulObj.CreatePartnerByIncoming ? Properties.Resources.Common_Yes : Properties.Resources.Common_No));

            }

        private static ObservableCollection<enumProtocolType> GetProtocolTypes()
            {
            ObservableCollection<enumProtocolType> protocolTyper = new ObservableCollection<enumProtocolType>
                                                                {
                                                                    enumProtocolType.WebService,
                                                                    enumProtocolType.HDD,
                                                                    enumProtocolType.Noark,
                                                                    enumProtocolType.POP3,
                                                                    enumProtocolType.SMTP
                                                                };
            return protocolTyper;
            }
        }
    }
