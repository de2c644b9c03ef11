/*
 * Playlist controller: Run adds the menu buttons, the status panel and the playlist view to the
 * shell, in that order, and after that the two command handlers and the MediaReady subscription
 * react to user clicks and events. ExtendMenu binds each button to a named command whose handler
 * lives in this class. ShowPlaylistView reuses the single view instance that AddViews creates, so
 * Run must have completed first. The configuration work item is created only on first use, and
 * again only after it has terminated.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Commands;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.EventBroker;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;

namespace UltraMediaPlayer.Playlist
{
    /// <summary>
    /// Playlist Module Controller
    /// 
    /// </summary>
    public class ModuleController:WorkItemController
    {
        /// <summary>
        /// Set once by AddViews; ShowPlaylistView shows and activates this same instance rather
        /// than creating a new one.
        /// </summary>
        private PlaylistView _playlistSmartPart=null;
        /// <summary>
        /// Status-bar panel added by ExtendToolStrip; onMediaReady writes the media count into it.
        /// </summary>
        private UltraStatusPanel _panel = new UltraStatusPanel();
        private ButtonTool _viewPlaylistButton = new ButtonTool("View Playlist");
        private ButtonTool _viewConfigButton = new ButtonTool("List Settings");
        /// <summary>
        /// Kept so that repeated clicks reuse a live configuration work item; see
        /// RunConfigurationWorkItem.
        /// </summary>
        private ConfigurationWorkItem _configWorkItem = null;

        #region Public Methods
        public void Run()
        {
            AddServices();

            ExtendMenu();

            ExtendToolStrip();

            AddViews();

        }
        #endregion


        #region Private Methods

        #region AddServices
        private void AddServices()
        {
        }
        #endregion

        #region Extend Menu
        private void ExtendMenu()
        {
            _viewPlaylistButton.SharedProps.Caption = "Playlist";

            base.WorkItem.UIExtensionSites["ViewPopup"].Add<ButtonTool>(_viewPlaylistButton);

           // A ToolClick on the button fires the ShowPlaylistView command, which is handled by
           // ShowPlaylistView below.
           base.WorkItem.Commands["ShowPlaylistView"].AddInvoker(_viewPlaylistButton, "ToolClick");

            _viewConfigButton.SharedProps.Caption = "List Settings";

            base.WorkItem.UIExtensionSites["OptionsPopup"].Add<ButtonTool>(_viewConfigButton);

            base.WorkItem.Commands["RunConfigurationWorkItem"].AddInvoker(_viewConfigButton, "ToolClick");
       }
        #endregion

        #region Extend ToolStrip
        private void ExtendToolStrip()
        {
            base.WorkItem.UIExtensionSites["MainStatus"].Add<UltraStatusPanel>(_panel); 
        }
        #endregion

        #region AddViews
        private void AddViews()
        {
            _playlistSmartPart = this.WorkItem.SmartParts.AddNew<PlaylistView>();

            // The workspace name is read from settings, so where the view is hosted depends on
            // configuration, not code.
            WorkItem.Workspaces[PlaylistSettings.Default.PlaylistViewWorkspace].Show(_playlistSmartPart);
        }
        #endregion
        #endregion

        #region Command Handlers
        [CommandHandler("ShowPlaylistView")]
        public void ShowPlaylistView(object sender, EventArgs e)
        {
            WorkItem.Workspaces[PlaylistSettings.Default.PlaylistViewWorkspace].Show(_playlistSmartPart);
            // Show places the view in the workspace, and Activate then makes it the active one.
            WorkItem.Workspaces[PlaylistSettings.Default.PlaylistViewWorkspace].Activate(_playlistSmartPart);
        }
        #endregion

        #region EventBroker Event Handlers

        [EventSubscription("MediaReady", ThreadOption.UserInterface)]
        public void onMediaReady(object Sender, EventArgs<MediaCollection> e)
        {
            // For example, a collection of 12 items sets the text to "12 Media Files".
            _panel.Text = string.Format("{0} Media Files", e.Data.Count.ToString());
        }
        
        #endregion

        #region More Command Handlers
        [CommandHandler("RunConfigurationWorkItem")]
        public void RunConfigurationWorkItem(object sender, EventArgs e)
        {
            // A new work item is built on first use or after the previous one has terminated;
            // otherwise the existing one is kept.
            if (_configWorkItem == null || _configWorkItem.Status == WorkItemStatus.Terminated)
            {
                _configWorkItem = WorkItem.WorkItems.AddNew<ConfigurationWorkItem>();
                _configWorkItem.SetConfigProps(PlaylistSettings.Default, "List Settings");

                _configWorkItem.Run();
            }


            // Reached on both paths, so a repeat click brings the existing settings work item
            // forward instead of opening a second one.
            _configWorkItem.Activate();
        }
        #endregion
    }
}
