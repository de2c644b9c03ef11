/*
 * View contract the presenter drives: load a media collection, activate one item by index.
 */
using System;

namespace UltraMediaPlayer.Playlist
{
    public interface IPlaylistView
    {
        void LoadPlaylist(UltraMediaPlayer.Infrastructure.Interface.DataModel.MediaCollection theMedia);
        void ActivateListItem(int Index);
    }
}
