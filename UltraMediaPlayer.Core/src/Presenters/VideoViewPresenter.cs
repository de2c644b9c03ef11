/*
 * Keeps the library's media list and turns play requests into playback. The MediaReady topic
 * stores the collection and passes it to the view, which rebuilds the player's playlist in the
 * same order. A RequestMediaPlayback topic gives an index, playback starts through MediaHelper,
 * and CurrentMediaChanged is published with the index MediaHelper reports as playing and the file
 * at that index.
 */
using System;
using Microsoft.Practices.CompositeUI.EventBroker;
using UltraMediaPlayer.Infrastructure.Interface;
using UltraMediaPlayer.Infrastructure.Interface.DataModel;
using UltraMediaPlayer.Infrastructure.Interface.EventArguments;

namespace UltraMediaPlayer.Core.Presenters
{
    /// <summary>
    /// Loads the media library into the player and plays what the playlist asks for.
    /// </summary>
    public class VideoViewPresenter : Presenter<IVideoView>
    {
        [EventPublication("CurrentMediaChanged", PublicationScope.Global)]
        public event EventHandler<EventArgs<CurrentMediaEventArgs>> CurrentMediaChanged;

        /// <summary>
        /// Empty until MediaReady replaces it, so indexing it before then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private MediaCollection _media = new MediaCollection();

        [EventSubscription("MediaReady", ThreadOption.UserInterface)]
        public void onMediaReady(object Sender, EventArgs<MediaCollection> e)
        {
            _media = e.Data;
            View.LoadMediaCollection(_media);
        }

        [EventSubscription("RequestMediaPlayback", ThreadOption.UserInterface)]
        public void onRequestMediaPlayback(object Sender, EventArgs<int> e)
        {
            MediaHelper.IndexOfMediaToPlay = e.Data;
            MediaHelper.MediaPlayerPlay();

            // The index is read back from MediaHelper rather than taken from e.Data, and it
            // matches _media because the playlist was appended from _media in order.
            int index = MediaHelper.IndexOfPlayingMedia;
            OnCurrentMediaChanged(new EventArgs<CurrentMediaEventArgs>(new CurrentMediaEventArgs(index, _media[index])));
        }

        protected virtual void OnCurrentMediaChanged(EventArgs<CurrentMediaEventArgs> eventArgs)
        {
            if (CurrentMediaChanged != null)
                CurrentMediaChanged(this, eventArgs);
        }
    }
}
