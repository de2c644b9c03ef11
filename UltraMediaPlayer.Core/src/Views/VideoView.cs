/*
 * Hosts the Windows Media Player control that the program drives through MediaHelper, and fills
 * its playlist from the media collection. The constructor docks the player, hands it to
 * MediaHelper and links itself to a presenter created new for this view. Disposing the view
 * disposes that presenter, which takes it out of the work item so it gets no more events.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using UltraMediaPlayer.Core.Presenters;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;

namespace UltraMediaPlayer.Core.Views
{
    /// <summary>
    /// Hosts the media player that MediaHelper drives.
    /// </summary>
    [SmartPart]
    public class VideoView : CabUserControl, IVideoView, ISmartPartInfoProvider
    {
        private AxWMPLib.AxWindowsMediaPlayer _player = new AxWMPLib.AxWindowsMediaPlayer();
        private SmartPartInfoProvider _infoProvider = new SmartPartInfoProvider();
        private VideoViewPresenter _presenter;

        [InjectionConstructor]
        public VideoView([CreateNew] VideoViewPresenter p)
        {
            SmartPartInfo info = new SmartPartInfo();
            info.Title = "Video";
            _infoProvider.Items.Add(info);

            _player.Dock = DockStyle.Fill;
            this.Controls.Add(_player);
            MediaHelper.SetPlayer(ref _player);

            _presenter = p;
            _presenter.View = this;
        }

        public void LoadMediaCollection(MediaCollection theMedia)
        {
            // Clearing first keeps playlist positions equal to collection indexes, which the
            // presenter relies on when it maps the playing index back to a file.
            MediaHelper.MediaPlayerPlaylistClear();

            foreach (FileInfo file in theMedia)
                MediaHelper.MediaPlayerPlaylistAppend(file.FullName);
        }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _infoProvider.GetSmartPartInfo(smartPartInfoType);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _presenter != null)
                _presenter.Dispose();
            base.Dispose(disposing);
        }
    }
}
