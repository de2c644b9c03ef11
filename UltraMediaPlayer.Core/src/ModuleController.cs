/*
 * Shows the video view in the tabbed workspace, adds an Options menu button wired to the
 * AddMediaFolder command, and publishes the media library globally as MediaReady. Run publishes
 * once at startup. The command handler publishes again only when a folder was newly appended. Each
 * publish rescans the configured folders through MediaLibraryService.LoadMedia.
 */
using System;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Infragistics.Win.UltraWinToolbars;
using UltraMediaPlayer.Core.Views;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.Configuration.Helpers;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;
using UltraMediaPlayer.Infrastructure.Interface.Services;

namespace UltraMediaPlayer.Core
{
    /// <summary>
    /// Core Module Controller: shows the video view, offers Options > Add Media Folder... and
    /// publishes the media library.
    /// </summary>
    public class ModuleController : WorkItemController
    {
        [EventPublication("MediaReady", PublicationScope.Global)]
        public event EventHandler<EventArgs<MediaCollection>> MediaReady;

        private ButtonTool _addMediaFolderButton = new ButtonTool("Add Media Folder");

        public void Run()
        {
            VideoView view = WorkItem.SmartParts.AddNew<VideoView>();
            WorkItem.Workspaces["TabbedMDIWorkspace"].Show(view);

            _addMediaFolderButton.SharedProps.Caption = "Add Media Folder...";
            WorkItem.UIExtensionSites["OptionsPopup"].Add<ButtonTool>(_addMediaFolderButton);
            // This command name must match the CommandHandler attribute on AddMediaFolder.
            WorkItem.Commands["AddMediaFolder"].AddInvoker(_addMediaFolderButton, "ToolClick");

            OnMediaReady();
        }

        [CommandHandler("AddMediaFolder")]
        public void AddMediaFolder(object sender, EventArgs e)
        {
            // This returns false when the dialog is cancelled or the folder is already listed, so
            // no rescan happens then.
            if (MediaFolderHelper.ChooseMediaFolder())
                OnMediaReady();
        }

        protected virtual void OnMediaReady()
        {
            // LoadMedia runs only when something subscribes, so with no subscriber no folder scan
            // takes place.
            if (MediaReady != null)
                MediaReady(this, new EventArgs<MediaCollection>(MediaLibraryService.LoadMedia()));
        }
    }
}
