/*
 * Edits one service of a CPA in a modal window. The constructor clones the given service and binds
 * the window and the action list to the clone, so every edit lands on the clone. The original is
 * touched only in the OK handler, through Cloner.CopyProperties, after the name check passes. A
 * two-value template state decides whether the service follows a template: UpdateActiveTemplate
 * turns that state into control states, and the activate button and the lock checkbox change it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.ServiceProcess;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for CPAServiceDialog.xaml
    /// </summary>
    public partial class CPAServiceDialog : Window
    {

        /// <summary>
        /// Active means the service follows a template, so its name and actions are locked;
        /// Deactivated means they can be edited freely.
        /// </summary>
        public enum ActiveTemplateState
        {
            Active = 0,
            Deactivated = 1
        };

        private ULebxmlService originalULebxmlService;
        private ULebxmlService clonedULebxmlService;
        private IGalbemexLinkService ibw;
        private ActiveTemplateState activeTemplateState;

        /// <summary>
        /// Contains shared list of templates for this service.
        /// </summary>
        private ObservableCollection<ULebxmlServiceTemplate> serviceTemplateList;
        

        public CPAServiceDialog(ULebxmlCPA cpa, ULebxmlService service, IGalbemexLinkService ibw, Window owner)
        {
            this.Owner = owner;
            this.ibw = ibw;

            InitializeComponent();

            originalULebxmlService = service;
            // All later bindings and handlers work on this clone; originalULebxmlService is kept
            // only for the CopyProperties call in btMainOK_Click.
            clonedULebxmlService = CommonTools_v1.Cloner.Clone<ULebxmlService>(originalULebxmlService);

            this.DataContext = clonedULebxmlService;

            actionList.ItemsSource = clonedULebxmlService.Actions;


            // Update converter for template list
            serviceTemplateList = null;
            // The converter instance comes from the window resources under the key
            // templateConverter; it and cbServiceTemplate are given the same serviceTemplateList
            // reference.
            TemplateIdToTemplateNameConverter templateIdToTemplateName = (TemplateIdToTemplateNameConverter)this.FindResource("templateConverter");
            templateIdToTemplateName.TemplateList = serviceTemplateList;

            cbServiceTemplate.ItemsSource = serviceTemplateList;

            // A service loaded with a TemplateId starts in Active state, so its name box and
            // action buttons start disabled.
            if (clonedULebxmlService.TemplateId.HasValue)
            {
                activeTemplateState = ActiveTemplateState.Active;
            }
            else
            {
                activeTemplateState = ActiveTemplateState.Deactivated;
            }

            // A service without a CpaId takes the id of the CPA passed in.
            if (clonedULebxmlService.CpaId == null)
            {
                clonedULebxmlService.CpaId = cpa.CpaId;
            }

            tbServiceName.Text = clonedULebxmlService.Name;

            UpdateActiveTemplate();
        }

        /// <summary>
        /// Maps activeTemplateState onto the controls. Deactivated enables the name box and the
        /// add/remove buttons, and unchecks and disables the lock checkbox; Active does the
        /// reverse. It changes no data, so callers set the state first and call this afterwards.
        /// </summary>
        private void UpdateActiveTemplate()
        {
            if (this.activeTemplateState == ActiveTemplateState.Deactivated)
            {
                btAktiverMal.Content = " Activate template ";

                chbLockedToTemplate.IsChecked = false;
                chbLockedToTemplate.IsEnabled = false;

                tbServiceName.IsEnabled = true;

                btActionAdd.IsEnabled = true;
                btActionRemove.IsEnabled = true;
            }
            else
            {
                btAktiverMal.Content = ">> Deactivate template<<";

                chbLockedToTemplate.IsChecked = true;
                chbLockedToTemplate.IsEnabled = true;

                tbServiceName.IsEnabled = false;

                btActionAdd.IsEnabled = false;
                btActionRemove.IsEnabled = false;
            }
        }


        /// <summary>
        /// Toggles the template state. Activating needs a selected item in cbServiceTemplate; with
        /// none selected, nothing changes and the state stays Deactivated.
        /// </summary>
        private void btActivateTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (this.activeTemplateState == ActiveTemplateState.Deactivated)
            {

                ULebxmlServiceTemplate selectedTemplate = (ULebxmlServiceTemplate)cbServiceTemplate.SelectedItem;

                if (selectedTemplate != null)
                {
                    tbActiveTemplate.Text = " >> " + selectedTemplate.TemplateName + " << ";

                    // TemplateId, Name, Type and Actions are taken from the template; Actions is
                    // assigned the template's own collection reference.
                    clonedULebxmlService.TemplateId = selectedTemplate.ServiceTemplateId;
                    clonedULebxmlService.Name = selectedTemplate.ServiceName;
                    clonedULebxmlService.Type = selectedTemplate.ServiceType;

                    // Setting ItemsSource to null before reassigning it makes actionList rebind to
                    // the new Actions collection.
                    actionList.ItemsSource = null;
                    clonedULebxmlService.Actions = selectedTemplate.Actions;
                    actionList.ItemsSource = clonedULebxmlService.Actions;

                    tbServiceName.Text = selectedTemplate.ServiceName;

                    activeTemplateState = ActiveTemplateState.Active;

                    UpdateActiveTemplate();
                }
            }
            else
            {
                // Deactivating clears only TemplateId; the name, type and actions taken from the
                // template stay on the service and become editable again.
                clonedULebxmlService.TemplateId = null;

                activeTemplateState = ActiveTemplateState.Deactivated;

                UpdateActiveTemplate();
            }
        }

        /// <summary>
        /// Same effect as the deactivate branch of btActivateTemplate_Click.
        /// </summary>
        private void chbLockedToTemplate_Unchecked(object sender, RoutedEventArgs e)
        {
            clonedULebxmlService.TemplateId = null;

            activeTemplateState = ActiveTemplateState.Deactivated;

            UpdateActiveTemplate();
        }

        #region Actions Events

        private void btActionAdd_Click(object sender, RoutedEventArgs e)
        {
            ULebxmlAction action = new ULebxmlAction();
            CPAActionDialog dialog = new CPAActionDialog(action, clonedULebxmlService, this.ibw, this);

             // ServiceId is set after the dialog is constructed but before ShowDialog, so it is in
             // place when the dialog is shown.
             action.ServiceId = clonedULebxmlService.ServiceId;

            // The new action joins Actions only when the dialog returns true; otherwise it is
            // dropped.
            if (dialog.ShowDialog() == true)
            {
                clonedULebxmlService.Actions.Add(action);
            }
        }

        private void btActionEdit_Click(object sender, RoutedEventArgs e)
        {
            ULebxmlAction action = (ULebxmlAction)actionList.SelectedItem;
            if (action != null)
            {
                // The selected action object itself is handed to the dialog, and ShowDialog's
                // result is not checked here.
                CPAActionDialog dialog = new CPAActionDialog(action, clonedULebxmlService, this.ibw, this);

                dialog.ShowDialog();
            }
        }

        private void btActionRemove_Click(object sender, RoutedEventArgs e)
        {
            ULebxmlAction action = (ULebxmlAction)actionList.SelectedItem;
            if (action != null)
            {

                clonedULebxmlService.Actions.Remove(action);
            }
        }
#endregion

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            // The check reads the clone's Name, not tbServiceName. A null or empty name shows an
            // error and leaves the window open with nothing copied.
            if (clonedULebxmlService.Name == null || clonedULebxmlService.Name == "")
            {
                DialogHandler.Error("Please enter a name for the service");
                return;
            }

            CommonTools_v1.Cloner.CopyProperties(originalULebxmlService, clonedULebxmlService);

            // Setting DialogResult on a modal window closes it and makes ShowDialog return true to
            // the caller.
            DialogResult = true;
        }
    }
}
