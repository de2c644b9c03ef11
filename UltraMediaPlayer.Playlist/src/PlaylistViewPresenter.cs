/*
 * Presenter between the event broker and the playlist view: MediaReady loads the collection into
 * the view and CurrentMediaChanged activates the matching row, both on the UI thread. The view
 * calls RequestMedia with a row index, and the index is republished globally as
 * RequestMediaPlayback. The presenter also supplies row images: shell icons cached in memory for
 * each extension, and thumbnails cached on disk as BMP files in a ThumbsDB folder beside the
 * executable.
 */
using System;
using UltraMediaPlayer.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI.EventBroker;
using UltraMediaPlayer.Infrastructure.Interface.Configuration;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;
using UltraMediaPlayer.Infrastructure.Interface.EventArguments;
using System.Collections; 
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging; 
using UltraMediaPlayer.Playlist.Utilities;
using IconUtility;

namespace UltraMediaPlayer.Playlist
{
    /// <summary>
    /// PlaylistViewPresenter for the PlaylistView
    /// </summary>
    public class PlaylistViewPresenter : Presenter<IPlaylistView>
    {
        [EventPublication("RequestMediaPlayback", PublicationScope.Global)]
        public event EventHandler<EventArgs<int>> RequestMediaPlayback;

        /// <summary>
        /// Cache keyed by file extension, so each extension's shell icon is fetched once; for
        /// example, every .avi file shares one bitmap.
        /// </summary>
        private Hashtable _fileIcons = new Hashtable(); 

        [EventSubscription("MediaReady", ThreadOption.UserInterface)]
        public void onMediaReady(object Sender, EventArgs<MediaCollection> e)
        {
            base.View.LoadPlaylist(e.Data); 
        }

        [EventSubscription("CurrentMediaChanged", ThreadOption.UserInterface)]
        public void onCurrentMediaChanged(object Sender, EventArgs<CurrentMediaEventArgs> e)
        {
            base.View.ActivateListItem(e.Data.Index); 
        }

        public Bitmap GetDefaultThumbnail()
        {
            return Resource1.DEFAULT;
        }

        public Bitmap GetIcon(FileInfo theFile)
        {
            if (!_fileIcons.Contains(theFile.Extension))
            {

                FileIcon fileIcon = new FileIcon(theFile.FullName);
                // The icon is stored as a clone so the cached bitmap stays usable after the
                // FileIcon is disposed on the next line.
                _fileIcons.Add(theFile.Extension, fileIcon.ShellIcon.ToBitmap().Clone()); //Have to use a copy here 
                fileIcon.Dispose();
            }

            return _fileIcons[theFile.Extension] as Bitmap;
        }

        public Image GetThumbnail(FileInfo theFile)
        {
            Image theImage = null;
            // Only the file name forms the cache name, not its folder; for example, movie.avi maps
            // to ThumbsDB\movie.avi.BMP.
            string destFileName = theFile.Name + ".BMP";
            string rootPath = Application.StartupPath + "\\ThumbsDB";
            string destImageFile = rootPath + "\\" + destFileName;

            if (!Directory.Exists(rootPath)) Directory.CreateDirectory(rootPath);

            if (File.Exists(destImageFile))
            {
                theImage = Image.FromFile(destImageFile);
            }
            else
            {
                // If generation throws, the default thumbnail is returned instead of the exception
                // propagating.
                try
                {
                    theImage = ThumbnailHelper.GenerateThumbnail(theFile.FullName, PlaylistSettings.Default.ThumbnailWidthHeight, PlaylistSettings.Default.ThumbnailWidthHeight, destImageFile, PlaylistSettings.Default.SnapshotMediaPoint);
                }
                catch (Exception)
                {
                    theImage = ThumbnailHelper.GetDefaultThumbnail();
                }
            }
            return theImage;
        }
        public void RequestMedia(int Index)
        {
            OnRequestMediaPlayback(new EventArgs<int>(Index));
        }
        /// <summary>
        /// When nobody has subscribed, the request is dropped without raising anything.
        /// </summary>
        protected virtual void OnRequestMediaPlayback(EventArgs<int> eventArgs)
        {
            if (RequestMediaPlayback != null)
            {
                RequestMediaPlayback(this, eventArgs);
            }
        }

    }
}
